using Microsoft.Extensions.DependencyInjection;
using Obmerio.Logging.Wpf.ViewModels;
using Obmerio.Logging.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Logging.Wpf;

/// <summary>
/// Extensions for registering Obmerio WPF logging services.
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Static, so template registration happens once per process, not per service collection.
    /// </summary>
    private static bool templatesRegistered;

    /// <summary>
    /// Registers Obmerio WPF logging view models and data templates.
    /// DevExpress.Xpf.Core must be initialized before calling this method.
    /// </summary>
    /// <param name="services">The service collection.</param>
    /// <returns>The service collection for chaining.</returns>
    public static IServiceCollection AddObmerioLoggingWpf(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        // Register ViewModel so DevExpress MVVM can instantiate it via DI
        services.AddTransient<LoggingSettingsViewModel>();

        // Register DataTemplates globally in code
        if (!templatesRegistered)
        {
            // The flag takes the helper's return value, so a false result leaves it unset and the
            // next call on any collection retries the registration; the view model is still added
            // to every collection passed in.
            templatesRegistered = DataTemplateHelper.RegisterDataTemplatesInCode(
            [
                new(typeof(LoggingSettingsViewModel), typeof(LoggingSettingsView)),
            ]);
        }

        return services;
    }
}
