using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Domain
{
    #region Using directives

    #endregion

    /// <summary>
    ///     Extension methods for registering Adjustment domain services in the service collection.
    /// </summary>
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        ///     Adds Obmerio ZalnoRen Lite Adjustment domain services to the service collection.
        /// </summary>
        /// <param name="services">The service collection to add the services to.</param>
        /// <returns>The updated service collection.</returns>
        public static IServiceCollection AddObmerioZalnoRenLiteAdjustmentDomain(
            this IServiceCollection services)
        {
            // Nothing is registered here, so calling this leaves the collection unchanged. It
            // returns the same instance so calls can chain, and it stays safe to call more than
            // once.
            return services;
        }
    }
}
