using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.Communication.WhatsApp;

/// <summary>
/// Extension methods for DI registration of Obmerio WhatsApp communication services.
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Registers the Obmerio WhatsApp communication module services in the application's service collection.
    /// </summary>
    /// <param name="services">The <see cref="IServiceCollection"/> to add the services to.</param>
    /// <returns>The original <see cref="IServiceCollection"/> so calls can be chained.</returns>
    public static IServiceCollection AddObmerioCommunicationWhatsApp(this IServiceCollection services)
    {
        // A null collection fails here with ArgumentNullException, at registration time rather
        // than on first use.
        ArgumentNullException.ThrowIfNull(services);

        // The same instance is returned so registrations can be chained.
        return services;
    }
}
