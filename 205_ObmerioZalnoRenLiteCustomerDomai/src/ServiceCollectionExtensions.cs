using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace Obmerio.ZalnoRen.Lite.Customer.Domain;

/// <summary>
/// Extension methods for registering Customer domain services
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Register Customer domain services
    /// </summary>
    /// <param name="services">Service collection</param>
    /// <returns>Service collection for chaining</returns>
    public static IServiceCollection AddObmerioZalnoRenLiteCustomerDomain(this IServiceCollection services)
    {
        // No services are registered yet, so calling this only returns the same collection; keep
        // the return so callers can keep chaining registrations.
        return services;
    }
}
