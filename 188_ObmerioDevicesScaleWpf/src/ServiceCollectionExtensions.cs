using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.Devices.Scale.Wpf
{
    /// <summary>
    /// Provides extension methods for registering Obmerio scale WPF services with the dependency injection container.
    /// </summary>
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Validates the service collection and returns it for chaining.
        /// </summary>
        /// <param name="services">The service collection to register devices with.</param>
        /// <returns>The updated service collection.</returns>
        public static IServiceCollection AddObmerioDevicesScaleWpf(this IServiceCollection services)
        {
            // A null collection throws ArgumentNullException here rather than at a later chained
            // call.
            ArgumentNullException.ThrowIfNull(services);

            // Nothing is registered yet; the same instance is returned so calls can be chained.
            return services;
        }
    }
}
