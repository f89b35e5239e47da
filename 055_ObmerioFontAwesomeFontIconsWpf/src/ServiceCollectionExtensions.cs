/*
 * Offers a dependency-injection extension method that rejects a null collection and returns the
 * same collection without registering any services.
 */
using System;
using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.FontAwesome.FontIcons.Wpf;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioFontAwesomeFontIconsWpf(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);
        // Returning the same instance lets callers chain further registrations.
        return services;
    }
}
