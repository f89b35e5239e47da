/*
 * Registers the payment gateway's store, provider manager and integration service as singletons
 * with dependency injection.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Obmerio.PaymentGateway.Abstractions;
using Obmerio.PaymentGateway.Services;

namespace Obmerio.PaymentGateway;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioPaymentGateway(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        // TryAdd keeps any earlier registration of the same service type, so a store registered
        // before this call replaces the in-memory default.
        services.TryAddSingleton<IPaymentGatewayOperationStore, InMemoryPaymentGatewayOperationStore>();
        services.TryAddSingleton<IPaymentGatewayProviderManager, PaymentGatewayProviderManager>();
        services.TryAddSingleton<PaymentGatewayIntegrationService>();

        return services;
    }
}
