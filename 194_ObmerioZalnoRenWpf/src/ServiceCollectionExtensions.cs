using Microsoft.Extensions.DependencyInjection;
using Obmerio.ZalnoRen.Wpf.ViewModels;
using Obmerio.ZalnoRen.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Wpf;

/// <summary>
/// Service collection extensions.
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Adds Obmerio modules into services.
    /// </summary>
    /// <param name="services">Services.</param>
    /// <returns>Services.</returns>
    public static IServiceCollection AddObmerioZalnoRenWpf(this IServiceCollection services)
    {
        // Transient, so each resolve yields a new monitor view model.
        services.AddTransient<PcscMonitorViewModel>();
        
        // Maps the view model type to the PcscMonitor view so WPF picks that view whenever a
        // PcscMonitorViewModel is shown as content.
        DataTemplateHelper.RegisterDataTemplatesInCode([
            new Tuple<Type, Type>(typeof(PcscMonitorViewModel), typeof(PcscMonitor)),
        ]);
        return services;
    }
}
