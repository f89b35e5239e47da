using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.Devices.Scale
{
    /// <summary>
    /// Extension methods for configuring scale device services.
    /// </summary>
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Adds scale device support to the service collection.
        /// </summary>
        /// <param name="services">The service collection.</param>
        /// <returns>The service collection for chaining.</returns>
        public static IServiceCollection AddObmerioDevicesScale(this IServiceCollection services)
        {
            // A null collection fails here with ArgumentNullException, at the point of
            // registration rather than later when the chain is used.
            ArgumentNullException.ThrowIfNull(services);

            // Returns the same instance, unchanged, so further registrations can be chained.
            return services;
        }
    }
}
