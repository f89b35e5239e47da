/*
 * Throws ArgumentNullException on a null collection, then returns the same collection unchanged
 * for chaining, registering no services.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.Communication.TopluSms;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioCommunicationTopluSms(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        return services;
    }
}
