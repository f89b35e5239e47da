using Microsoft.Extensions.DependencyInjection;
using Obmerio.Core.Common;
using Obmerio.Wpf.Primitives.Helpers;

namespace Obmerio.Wpf.Primitives;

/// <summary>
/// DI registration for <c>Obmerio.Wpf.Primitives</c>.
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Registers the primitives library's framework-bridging services. Currently
    /// this is just <see cref="ITranslationSource"/>, registered as a singleton
    /// so that primitives can perform translation lookups.
    /// </summary>
    public static IServiceCollection AddObmerioWpfPrimitives(this IServiceCollection services)
    {
        // Fails fast on a null collection.
        ArgumentNullException.ThrowIfNull(services);

        // Registers the existing TranslationSource.Instance rather than a type, so the container
        // hands out that same object and code reaching the static instance directly sees the same
        // translations.
        services.AddSingleton<ITranslationSource>(TranslationSource.Instance);
        return services;
    }
}
