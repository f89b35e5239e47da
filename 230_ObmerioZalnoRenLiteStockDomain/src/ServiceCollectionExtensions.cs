using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.ZalnoRen.Lite.Stock.Domain;

/// <summary>
/// Helpers to register the stock domain's service bindings.
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Registers the stock domain with the given service collection.
    /// </summary>
    /// <param name="services">The service collection.</param>
    public static IServiceCollection AddObmerioZalnoRenLiteStockDomain(this IServiceCollection services)
    {
        // Returns the same collection so calls can be chained.
        return services;
    }
}
