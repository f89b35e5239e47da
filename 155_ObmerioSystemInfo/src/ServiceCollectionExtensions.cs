/*
 * Registers SystemInfoProvider as the singleton ISystemInfoProvider in a dependency injection
 * service collection.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
namespace Obmerio.SystemInfo;
public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioSystemInfo(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);
        // TryAdd keeps any earlier ISystemInfoProvider registration, so repeated calls add
        // nothing.
        services.TryAddSingleton<ISystemInfoProvider, SystemInfoProvider>();
        return services;
    }
}
