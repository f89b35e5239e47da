/*
 * Extension method that rejects a null service collection and returns the same collection so calls
 * can be chained.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.HtmlHelp;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioHtmlHelp(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        return services;
    }
}
