/*
 * Extension method for the service collection that registers nothing and returns the same
 * collection, so calls can be chained.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.ZalnoRen.Lite.Product.Domain;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioZalnoRenLiteProductDomain(this IServiceCollection services)
    {
        return services;
    }
}
