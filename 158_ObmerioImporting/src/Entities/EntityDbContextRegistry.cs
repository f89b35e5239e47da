/*
 * Maps entity CLR types to factories that produce a DbContext. The map is seeded from the
 * constructor registrations and can be extended later through Register. A registration for a type
 * that is already present replaces the earlier factory. Resolve returns the factory itself rather
 * than a context, so the caller decides when to invoke it.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Obmerio.Importing.Entities;

/// <summary>A single entity-to-DbContext mapping.</summary>
/// <param name="EntityType">Entity clr type.</param>
/// <param name="Factory">Factory for the associated DbContext instance.</param>
public sealed record EntityDbContextRegistration(Type EntityType, Func<DbContext> Factory);

/// <summary>
/// Resolves the DbContext for a given entity type.
/// </summary>
public sealed class EntityDbContextRegistry : IEntityDbContextRegistry
{
    private readonly ITranslationSource _l;
    /// <summary>
    /// Keyed by exact Type, so a registration for one type never answers a lookup for its base or
    /// derived types; the concurrent dictionary lets Register and Resolve run from different
    /// threads.
    /// </summary>
    private readonly ConcurrentDictionary<Type, Func<DbContext>> _map = new();

    /// <summary>
    /// Initializes a new instance.
    /// </summary>
    public EntityDbContextRegistry(
        IEnumerable<EntityDbContextRegistration> registrations,
        ITranslationSource translationSource)
    {
        _l = translationSource ?? throw new ArgumentNullException(nameof(translationSource));
        // Duplicate entity types in the sequence do not throw; the last registration for a type
        // wins.
        foreach (var r in registrations)
            _map[r.EntityType] = r.Factory;
    }

    /// <inheritdoc />
    public void Register(Type entityType, Func<DbContext> factory)
    {
        ArgumentNullException.ThrowIfNull(entityType);
        ArgumentNullException.ThrowIfNull(factory);
        _map[entityType] = factory;
    }

    /// <inheritdoc />
    public Func<DbContext> Resolve(Type entityType)
    {
        ArgumentNullException.ThrowIfNull(entityType);
        if (_map.TryGetValue(entityType, out var factory))
            return factory;

        // An unregistered type ends here with a localized message formatted with the type's full
        // name.
        throw new InvalidOperationException(
            string.Format(
                _l["Importing_InvalidOperation_DbContextNotRegisteredForEntity"],
                entityType.FullName));
    }
}
