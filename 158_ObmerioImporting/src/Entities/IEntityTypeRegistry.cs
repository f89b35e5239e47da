/*
 * Declares the registry contract and the record that names each importable entity, its table and
 * its CLR type.
 */
using System.Collections.Generic;
using Obmerio.Importing.Abstractions;

namespace Obmerio.Importing.Entities;

/// <summary>
/// Entity discovery registry: returns the importable entity types.
/// </summary>
public partial interface IEntityTypeRegistry
{
    IReadOnlyList<EntityTypeInfo> GetEntities();
}


public sealed record ImportableEntityDefinition(
    string EntityName,
    string TableName,
    string EntityTypeName,
    IReadOnlyList<string>? AlternateKeyProperties = null)
{
    /// <summary>
    /// A null alternate-key list becomes an empty one, so consumers can enumerate it without
    /// checking for null.
    /// </summary>
    public IReadOnlyList<string> AlternateKeyProperties { get; init; } = AlternateKeyProperties ?? [];
}
