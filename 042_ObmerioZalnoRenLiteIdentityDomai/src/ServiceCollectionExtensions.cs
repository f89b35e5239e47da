/*
 * Dependency-injection extension that registers nothing and returns the same collection, so calls
 * can chain.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.ZalnoRen.Lite.Identity.Domain;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioZalnoRenLiteIdentityDomain(this IServiceCollection services)
    {
        return services;
    }
}
