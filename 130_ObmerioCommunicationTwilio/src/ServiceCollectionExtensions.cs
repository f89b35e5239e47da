/*
 * Null-checks the service collection and returns it unchanged for chaining; it registers no
 * services.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.Communication.Twilio;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioCommunicationTwilio(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);
        return services;
    }
}
