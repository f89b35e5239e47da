/*
 * Registers the OCR reader's services, view models and views with Autofac and with the host. The
 * two type managers become singletons that resolve as themselves, as IManagerLoader and by name.
 * Both input-source providers share the IOcrInputSourceProvider service, and the view models are
 * built new on each resolution. Each view model is then paired with its view and registered with
 * HostManager under a key.
 */
using Autofac;

using Obmerio.Core;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Ocr.Common;
using Obmerio.Ocr.Wpf.Services;
using Obmerio.Ocr.Wpf.ViewModels;
using Obmerio.Ocr.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Ocr.Wpf;

/// <summary>
/// Autofac module that registers the OCR WPF services, view models and views.
/// </summary>
public sealed class ObmerioOcrWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // Skipped entirely, loader entries included, when the concrete manager type is already
        // registered.
        builder.Register(_ => new OcrDocumentTypeManager()).AsSelf().As<IManagerLoader>().Named<IManagerLoader>(nameof(OcrDocumentTypeManager)).SingleInstance().IfNotRegistered(typeof(OcrDocumentTypeManager));
        builder.Register(_ => new OcrImageSourceTypeManager()).AsSelf().As<IManagerLoader>().Named<IManagerLoader>(nameof(OcrImageSourceTypeManager)).SingleInstance().IfNotRegistered(typeof(OcrImageSourceTypeManager));

        builder.RegisterType<LocalFileOcrInputSourceProvider>().As<IOcrInputSourceProvider>().SingleInstance();
        builder.RegisterType<InternetAddressOcrInputSourceProvider>().As<IOcrInputSourceProvider>().SingleInstance();
        builder.RegisterType<OcrSettingsViewModel>().As<ISettingsViewModel>().Named<ISettingsViewModel>("OcrSettings").InstancePerDependency();
        builder.RegisterType<OcrDocumentReaderViewModel>().AsSelf().InstancePerDependency();

        DataTemplateHelper.RegisterDataTemplatesInCode(
        [
            new(typeof(OcrSettingsViewModel), typeof(OcrSettingsView)),
            new(typeof(OcrDocumentReaderViewModel), typeof(OcrDocumentReaderView))
        ]);

        // The settings key is the name of OcrSettingsModel, not of the view model.
        HostManager.RegisterViewModel(nameof(OcrSettingsModel), typeof(OcrSettingsViewModel));
        HostManager.RegisterViewModel("OcrDocumentReader", typeof(OcrDocumentReaderViewModel));
    }
}
