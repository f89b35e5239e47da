using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.Codepad.Wpf;

/// <summary>
/// Extension methods for registering Codepad.Wpf services.
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Registers Codepad.Wpf services (none auto-registered).
    /// </summary>
    public static IServiceCollection AddObmerioCodepadWpf(this IServiceCollection services)
    {
        // Throws even though nothing is registered, so a null collection fails here rather than
        // later in a chained call.
        ArgumentNullException.ThrowIfNull(services);
        // Returns the same instance so callers can keep chaining registrations.
        return services;
    }
}
