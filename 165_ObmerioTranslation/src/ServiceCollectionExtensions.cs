/*
 * Registers the translation manager in dependency injection as one shared instance, and returns
 * the collection so calls can be chained.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Obmerio.Core.Common;
using Obmerio.Translation.Common;

namespace Obmerio.Translation;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioTranslation(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        // TryAdd keeps any ITranslationManager registered earlier, so repeated calls never add
        // duplicates.
        services.TryAddSingleton<ITranslationManager, TranslationManager>();

        return services;
    }
}
