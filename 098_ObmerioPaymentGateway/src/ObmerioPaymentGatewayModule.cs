/*
 * Registers the gateway's default services in Autofac as single instances. Each registration is
 * skipped when the container already has a registration for that service, so a host can supply its
 * own implementation in place of each default.
 */
using Autofac;
using Obmerio.PaymentGateway.Abstractions;
using Obmerio.PaymentGateway.Services;

namespace Obmerio.PaymentGateway;

public class ObmerioPaymentGatewayModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // The in-memory store forgets its ids when the process ends; registering another
        // IPaymentGatewayOperationStore, such as the JSON file store, keeps this one out.
        builder.RegisterType<InMemoryPaymentGatewayOperationStore>()
            .As<IPaymentGatewayOperationStore>()
            .SingleInstance()
            .IfNotRegistered(typeof(IPaymentGatewayOperationStore));

        builder.RegisterType<PaymentGatewayProviderManager>()
            .As<IPaymentGatewayProviderManager>()
            .SingleInstance()
            .IfNotRegistered(typeof(IPaymentGatewayProviderManager));

        // Fallback provider, used only when no other IPaymentGatewayProvider is registered.
        builder.RegisterType<UnavailablePaymentGatewayProvider>()
            .As<IPaymentGatewayProvider>()
            .SingleInstance()
            .IfNotRegistered(typeof(IPaymentGatewayProvider));

        // Registered as its own concrete type, not through an interface; it resolves the store and
        // provider registered above.
        builder.RegisterType<PaymentGatewayIntegrationService>()
            .SingleInstance()
            .IfNotRegistered(typeof(PaymentGatewayIntegrationService));
    }
}
