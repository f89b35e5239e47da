using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using Obmerio.Wpf.Abstractions.Helpers;
namespace Obmerio.Updater.Wpf;

/// <summary>
/// Registers WPF view models for Obmerio.Updater UI in the DI container.
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Process-wide guard: view-model registrations repeat for every service collection, but the
    /// view templates are registered only once per process.
    /// </summary>
    private static bool templatesRegistered;

    /// <summary>
    /// Registers the Obmerio.Updater WPF view models.
    /// </summary>
    /// <param name="services">The service collection.</param>
    /// <returns>The same service collection for chaining.</returns>
    public static IServiceCollection AddObmerioUpdaterWpf(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        // Transient, so each screen that resolves one gets a new view model.
        services.AddTransient<ViewModels.AutoUpdateSettingsViewModel>();
        services.AddTransient<ViewModels.ManualUpdateViewModel>();
        services.AddTransient<ViewModels.UpdateDownloadViewModel>();

        if (!templatesRegistered)
        {
            // Each pair maps a view model type to the view that displays it.
            var resourceMappings = new List<System.Tuple<Type, Type>>
            {
                new(typeof(ViewModels.AutoUpdateSettingsViewModel), typeof(Views.AutoUpdateSettingsView)),
                new(typeof(ViewModels.ManualUpdateViewModel), typeof(Views.ManualUpdateView)),
                new(typeof(ViewModels.UpdateDownloadViewModel), typeof(Views.UpdateDownloadView))
            };

            // Stores the helper's result, so a false return leaves the flag unset and the next
            // call tries the template registration again; once true, later calls skip it.
            templatesRegistered = DataTemplateHelper.RegisterDataTemplatesInCode(resourceMappings);
        }

        return services;
    }
}
