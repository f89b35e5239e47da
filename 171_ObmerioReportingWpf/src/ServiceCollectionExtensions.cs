using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Obmerio.Reporting.Wpf.ViewModels;

namespace Obmerio.Reporting.Wpf;

/// <summary>
/// Extension methods for registering WPF report services in DI.
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Registers all WPF report viewer services.
    /// </summary>
    public static IServiceCollection AddObmerioReportingWpf(this IServiceCollection services)
    {
        // Throws before any registration when services is null.
        ArgumentNullException.ThrowIfNull(services);

        // TryAdd keeps any registration already made for these view models, so callers may
        // override them before this call; transient gives each screen its own instance.
        services.TryAddTransient<ReportPreviewViewModel>();
        services.TryAddTransient<ReportDesignerViewModel>();

        return services;
    }
}
