/*
 * Adds a service-collection extension method that rejects a null collection and otherwise returns
 * the same instance so calls can be chained.
 */
using Microsoft.Extensions.DependencyInjection;
using Obmerio.Core.Data;

namespace Obmerio.EntityFrameworkCore.SqlServer;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioEntityFrameworkCoreSqlServer(this IServiceCollection services)
    {
        // A null collection throws ArgumentNullException here.
        ArgumentNullException.ThrowIfNull(services);

        return services;
    }
}
