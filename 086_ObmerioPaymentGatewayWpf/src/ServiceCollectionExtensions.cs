/*
 * Hooks the WPF view-model into dependency injection through a chainable extension method on the
 * service collection.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Obmerio.PaymentGateway.Wpf.ViewModels;

namespace Obmerio.PaymentGateway.Wpf;

/// <summary>
/// Registers the WPF settings editor view-model.
/// </summary>
public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioPaymentGatewayWpf(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        // TryAdd keeps any earlier registration of this type; transient lifetime gives each
        // resolve a new instance.
        services.TryAddTransient<PspSettingsEditorViewModel>();

        return services;
    }
}
