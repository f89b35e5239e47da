using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Obmerio.Wpf.Abstractions.Helpers;
using Obmerio.SystemInfo.Wpf.ViewModels;
using Obmerio.SystemInfo.Wpf.Views;

namespace Obmerio.SystemInfo.Wpf;

/// <summary>
/// Extension methods for registering Obmerio system info WPF services.
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Shared by every service collection in the process.
    /// </summary>
    private static bool templatesRegistered = false;

    /// <summary>
    /// Adds Obmerio system info WPF services to the dependency injection container.
    /// </summary>
    /// <param name="services">The service collection such as IOC container.</param>
    /// <returns>The service collection.</returns>
    /// <exception cref="System.ArgumentNullException"></exception>
    public static IServiceCollection AddObmerioSystemInfoWpf(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        // TryAdd keeps any registration the host made earlier for these view models, and repeated
        // calls add no duplicates.
        services.TryAddTransient<EthernetInfoViewModel>();
        services.TryAddTransient<WifiInfoViewModel>();
        services.TryAddTransient<DiskInfoViewModel>();
        services.TryAddTransient<SystemInfoViewModel>();

        // The static flag makes template registration happen once per process even if this is
        // called for several containers. It is set from the helper's return value, so a failed
        // registration leaves it false and a later call retries.
        if (templatesRegistered is false)
            templatesRegistered = DataTemplateHelper.RegisterDataTemplatesInCode(
                [
                    new(typeof(SystemInfoViewModel), typeof(SystemInfoView)),
                    new(typeof(DiskInfoViewModel), typeof(DiskInfoView)),
                    new(typeof(EthernetInfoViewModel), typeof(EthernetInfoView)),
                    new(typeof(WifiInfoViewModel), typeof(WifiInfoView)),
                ]
            );

        return services;
    }
}
