using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.VirtualKeyboards.Wpf;

/// <summary>
/// Dependency injection registration for Obmerio virtual keyboard UI.
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Registers WPF keyboard UI services. Currently registers nothing and returns the collection unchanged.
    /// </summary>
    public static IServiceCollection AddObmerioVirtualKeyboardsWpf(this IServiceCollection services)
    {
        // Fails fast on a null collection so a startup misconfiguration surfaces here rather than
        // as a later null reference.
        ArgumentNullException.ThrowIfNull(services);
        // Returning the same instance keeps the call chainable with other registrations.
        return services;
    }
}
