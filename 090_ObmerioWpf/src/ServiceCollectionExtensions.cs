/*
 * Registers the WPF services as singletons and the editor and viewer view models as transients,
 * using TryAdd so that any registration already present for a type is kept. AddObmerioWpf also
 * builds a view-model-to-view map and passes it to DataTemplateHelper. It keeps the helper's
 * result in a static flag, so that step is shared by every service collection in the process. The
 * two methods do not depend on each other and can be called in either order.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Notepad;
using Obmerio.Reporting.Wpf.ViewModels;
using Obmerio.Reporting.Wpf.Views;
using Obmerio.Wpf.Services;
using Obmerio.Wpf.Abstractions.Helpers;
using Obmerio.Wpf.Abstractions.Services;
using Obmerio.Wpf.Common;
using Obmerio.Wpf.ViewModels;
using Obmerio.Wpf.Views;

namespace Obmerio.Wpf;

/// <summary>
/// Provides extension methods for registering Obmerio.Wpf services and view models into an <see cref="IServiceCollection"/>.
/// </summary>
public static class ServiceCollectionExtensions
{
    #region AddObmerioWpfServices

    /// <summary>
    /// Each TryAddSingleton does nothing if the service type is already registered, so an
    /// application can register its own implementation first to replace a default one. The same
    /// collection is returned so calls can be chained.
    /// </summary>
    public static IServiceCollection AddObmerioWpfServices(this IServiceCollection services)
    {
        // A null collection throws ArgumentNullException before anything is registered.
        ArgumentNullException.ThrowIfNull(services);

        services.TryAddSingleton<IApplicationResourceService, ApplicationResourceService>();
        services.TryAddSingleton<IHtmlViewerService, HtmlViewerService>();
        services.TryAddSingleton<IPdfViewerService, PdfViewerService>();
        services.TryAddSingleton<IRtfViewerService, RtfViewerService>();
        services.TryAddSingleton<ISimpleViewService, SimpleViewService>();
        services.TryAddSingleton<ISpreadsheetViewerService, SpreadsheetViewerService>();
        services.TryAddSingleton<IMessageService, MessageService>();
        services.TryAddSingleton<ICultureManager, CultureManager>();

        return services;
    }

    #endregion

    #region AddObmerioWpf

    /// <summary>
    /// Adds Obmerio.Wpf transient view models and registers their WPF <see cref="DataTemplate"/> mappings.
    /// </summary>
    /// <param name="services">The service collection to extend.</param>
    public static IServiceCollection AddObmerioWpf(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        // Transient registration means each resolution creates a new view model instance.
        services.TryAddTransient<PdfViewerViewModel>();
        services.TryAddTransient<HtmlViewerViewModel>();
        services.TryAddTransient<MarkdownViewerViewModel>();
        services.TryAddTransient<TextSimpleEditorViewModel>();
        services.TryAddTransient<ImageEditorViewModel>();
        services.TryAddTransient<RtfEditorViewModel>();
        services.TryAddTransient<RtfSimpleEditorViewModel>();
        services.TryAddTransient<CodeSimpleEditorViewModel>();
        services.TryAddTransient<SpreadsheetEditorViewModel>();
        services.TryAddTransient<SpreadsheetSimpleEditorViewModel>();
        services.TryAddTransient<FixedDocumentViewModel>();
        services.TryAddTransient<FlowDocumentViewModel>();

        // Once the helper has reported success, later calls skip template registration. A false
        // result leaves the flag unset, so the next call tries again.
        if (!templatesRegistered)
        {
            // The capacity of 14 matches the entry count. The two reporting view models are mapped
            // to views here but are not registered in the container by this method.
            var viewTemplateMap = new List<Tuple<Type, Type>>(14)
            {
                new(typeof(PdfViewerViewModel), typeof(PdfViewer)),
                new(typeof(HtmlViewerViewModel), typeof(HtmlViewer)),
                new(typeof(MarkdownViewerViewModel), typeof(MarkdownViewer)),
                new(typeof(TextSimpleEditorViewModel), typeof(TextSimpleEditor)),
                new(typeof(ImageEditorViewModel), typeof(ImageEditor)),
                new(typeof(RtfEditorViewModel), typeof(RtfEditor)),
                new(typeof(RtfSimpleEditorViewModel), typeof(RtfSimpleEditor)),
                new(typeof(CodeSimpleEditorViewModel), typeof(CodeSimpleEditor)),
                new(typeof(SpreadsheetEditorViewModel), typeof(SpreadsheetEditor)),
                new(typeof(SpreadsheetSimpleEditorViewModel), typeof(SpreadsheetSimpleEditor)),
                new(typeof(FixedDocumentViewModel), typeof(FixedDocumentView)),
                new(typeof(FlowDocumentViewModel), typeof(FlowDocumentView)),
                new(typeof(ReportDesignerViewModel), typeof(ReportDesignerView)),
                new(typeof(ReportPreviewViewModel), typeof(ReportPreview))
            };

            templatesRegistered = DataTemplateHelper.RegisterDataTemplatesInCode(viewTemplateMap);
        }

        return services;
    }

    /// <summary>
    /// Static, so the flag is shared by every call and every service collection.
    /// </summary>
    private static bool templatesRegistered = false;

    #endregion
}
