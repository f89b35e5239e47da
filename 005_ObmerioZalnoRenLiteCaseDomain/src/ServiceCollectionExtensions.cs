/*
 * Registration hook for the case domain that registers nothing and returns the same collection for
 * chaining.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.ZalnoRen.Lite.Case.Domain
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddObmerioZalnoRenLiteCaseDomain(this IServiceCollection services)
        {
            return services;
        }
    }
}
