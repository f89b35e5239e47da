/*
 * Provides a service-collection extension that rejects a null collection and returns the same
 * instance.
 */
using System;
using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.FiscalCashRegister;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioFiscalCashRegister(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        // Returning the same instance allows further registration calls to be chained.
        return services;
    }
}
