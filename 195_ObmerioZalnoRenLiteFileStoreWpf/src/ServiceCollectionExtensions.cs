/*
 * Registers the four file and file-group view models as transient services and pairs each view
 * model type with its WPF view, so that DataTemplateHelper can build data templates in code. The
 * same collection is returned, so further registrations can be chained.
 */
using Microsoft.Extensions.DependencyInjection;
using Obmerio.ZalnoRen.Lite.FileStore.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.FileStore.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.FileStore.Wpf;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Template registration happens while this method runs, not when a view model is later
    /// resolved.
    /// </summary>
    public static IServiceCollection AddObmerioZalnoRenLiteFilesWpf(this IServiceCollection services)
    {
        // view models
        services.AddTransient<AddOrEditFileViewModel>();
        services.AddTransient<ListOfFileViewModel>();
        services.AddTransient<AddOrEditFileGroupViewModel>();
        services.AddTransient<ListOfFileGroupViewModel>();

        // Each tuple is (view model type, view type); for example, ListOfFileViewModel is shown by
        // ListOfFile.
        List<Tuple<Type, Type>> viewModelTypes = new() {
            new (typeof (ListOfFileViewModel), typeof (ListOfFile)),
            new (typeof (AddOrEditFileViewModel), typeof (AddOrEditFile)),
            new (typeof (ListOfFileGroupViewModel), typeof (ListOfFileGroups)),
            new (typeof (AddOrEditFileGroupViewModel), typeof (AddOrEditFileGroup)),
        };
        DataTemplateHelper.RegisterDataTemplatesInCode(viewModelTypes);
        return services;
  }
}
