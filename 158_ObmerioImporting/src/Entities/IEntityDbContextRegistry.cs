using System;
using Microsoft.EntityFrameworkCore;

namespace Obmerio.Importing.Entities;

/// <summary>
/// Maps each entity type to the factory creating its DbContext, so different entity types can live
/// in different contexts.
/// </summary>
public interface IEntityDbContextRegistry
{
    /// <summary>
    /// Registers a DbContext factory for the given entity type.
    /// </summary>
    void Register(Type entityType, Func<DbContext> factory);

    /// <summary>
    /// Resolves the DbContext factory for the given entity type.
    /// </summary>
    Func<DbContext> Resolve(Type entityType);
}
