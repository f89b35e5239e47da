/*
 * Provides a service-collection extension that throws ArgumentNullException on null and otherwise
 * returns the same collection unchanged, allowing chained calls.
 */
namespace Obmerio.EntityFrameworkCore.Sqlite;

using Microsoft.Extensions.DependencyInjection;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioEntityFrameworkCoreSqlite(
        this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);
        return services;
    }
}
