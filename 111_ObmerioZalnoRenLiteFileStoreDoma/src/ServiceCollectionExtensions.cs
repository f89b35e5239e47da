/*
 * Provides the domain's dependency-injection registration hook.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.ZalnoRen.Lite.FileStore.Domain
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddObmerioZalnoRenLiteFileDomain(this IServiceCollection services)
        {
            // Registers nothing and returns the same collection for chaining.
            return services;
        }
    }
}
