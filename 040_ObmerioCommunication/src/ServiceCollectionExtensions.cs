/*
 * Registers the communication channel manager in a dependency injection container as one shared
 * instance.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Obmerio.Communication.Abstractions;
using Obmerio.Communication.Services;

namespace Obmerio.Communication;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioCommunication(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);
        // TryAdd keeps any earlier ICommunicationChannelManager registration, so repeated calls or
        // a custom manager added first are left unchanged.
        services.TryAddSingleton<ICommunicationChannelManager, CommunicationManager>();
        // Returning the collection lets registration calls be chained.
        return services;
    }
}
