/*
 * Throws if the service collection is null, otherwise returns it unchanged, registering nothing.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.Wpf.Abstractions;

public static class ServiceCollectionExtensions {
    public static IServiceCollection AddObmerioWpfAbstractions(this IServiceCollection services) {
        ArgumentNullException.ThrowIfNull(services);

        return services;
    }
}
