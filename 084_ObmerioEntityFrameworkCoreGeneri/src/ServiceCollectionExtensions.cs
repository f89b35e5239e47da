/*
 * Extension method that rejects a null service collection and returns the same instance, so
 * registration calls can chain.
 */
using System;

using Microsoft.Extensions.DependencyInjection;



namespace Obmerio.EntityFrameworkCore.Generic;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioEntityFrameworkCoreGeneric(this IServiceCollection services)
    {
        // A null collection throws ArgumentNullException here instead of returning null.
        ArgumentNullException.ThrowIfNull(services);
        return services;
    }
}
