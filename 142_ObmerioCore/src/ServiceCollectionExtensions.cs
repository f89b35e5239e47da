/*
 * Registers no services yet; it only rejects a null collection and returns it for chaining.
 */
using Microsoft.Extensions.DependencyInjection;
using System;

namespace Obmerio.Core;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioCore(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        return services;
    }
}
