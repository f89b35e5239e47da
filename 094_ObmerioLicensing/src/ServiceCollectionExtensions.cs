using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.Licensing;

/// <summary>
/// Service collection extensions for Obmerio.Licensing.
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Checks the service collection and returns it for chaining.
    /// </summary>
    /// <param name="services">The service collection.</param>
    /// <returns>The service collection for chaining.</returns>
    public static IServiceCollection AddObmerioLicensing(
        this IServiceCollection services)
    {
        // Fails fast with ArgumentNullException when the extension is called on a null collection,
        // instead of returning null into the setup chain.
        ArgumentNullException.ThrowIfNull(services);

        // Registers nothing yet; returning the same instance keeps chained setup calls working.
        return services;
    }
}
