/*
 * Extension method that rejects a null service collection, then returns that same collection so
 * registration calls can chain.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.Logging;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioLogging(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        return services;
    }
}
