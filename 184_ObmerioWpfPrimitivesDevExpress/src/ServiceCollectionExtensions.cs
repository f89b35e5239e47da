/*
 * Provides a chainable extension that rejects a null service collection and otherwise returns it
 * unchanged.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.Wpf.Primitives.DevExpress;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioWpfPrimitivesDevExpress(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);
        // Returning the same instance lets further registrations chain on it.
        return services;
    }
}
