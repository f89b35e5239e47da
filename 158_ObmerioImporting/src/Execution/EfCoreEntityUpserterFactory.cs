/*
 * Builds an upserter for an entity type that is known only at runtime. It invokes the registry's
 * DbContext factory for that type once, then uses reflection to create the generic EF Core
 * upserter closed over the entity type. The context obtained here is the one the returned upserter
 * uses for all of its saves.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Importing.Abstractions;
using Obmerio.Importing.Entities;
using System;

namespace Obmerio.Importing.Execution;

/// <summary>
/// Creates the EF Core upserter instance from a selected entity.
/// </summary>
public sealed class EfCoreEntityUpserterFactory
{
    private readonly ITranslationSource _l;
    private readonly IEntityDbContextRegistry _registry;

    /// <summary>
    /// Initializes a new instance.
    /// </summary>
    public EfCoreEntityUpserterFactory(IEntityDbContextRegistry registry, ITranslationSource translationSource)
    {
        _registry = registry ?? throw new ArgumentNullException(nameof(registry));
        _l = translationSource ?? throw new ArgumentNullException(nameof(translationSource));
    }

    /// <summary>
    /// Creates an upserter for the given entity definition.
    /// </summary>
    public IEntityUpserter Create(EntityImportDefinition definition)
    {
        ArgumentNullException.ThrowIfNull(definition);
        if (string.IsNullOrWhiteSpace(definition.BusinessKeyProperty))
            throw new ArgumentException(_l["Importing_Argument_NullOrWhitespace"], nameof(definition));

        // Resolve throws for an unregistered type; the factory is invoked immediately and its
        // result is handed to the new upserter.
        var dbContext = _registry.Resolve(definition.EntityType)();
        var upserterType = typeof(EfCoreEntityUpserter<>).MakeGenericType(definition.EntityType);
        // The arguments must match the upserter constructor order of context, key property and
        // translation source; Activator picks the constructor at runtime, so a mismatch only fails
        // when this line runs.
        var instance = Activator.CreateInstance(upserterType, dbContext, definition.BusinessKeyProperty, _l)
                       ?? throw new InvalidOperationException(
                           string.Format(_l["Importing_InvalidOperation_CouldNotCreateType"], upserterType.FullName));
        return (IEntityUpserter)instance;
    }
}
