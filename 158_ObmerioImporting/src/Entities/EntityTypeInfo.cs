using System;
using System.Collections.Generic;

namespace Obmerio.Importing.Entities;

/// <summary>
/// Describes an entity type that is available for import.
/// </summary>
/// <param name="DisplayName">Human-readable display name.</param>
/// <param name="Name">Name of the entity type.</param>
/// <param name="Type">Actual CLR type.</param>
/// <param name="PrimaryKeyProperty">Primary key property name.</param>
/// <param name="AlternateKeyProperties">Alternate key property names.</param>
public sealed record EntityTypeInfo(
    string DisplayName,
    string Name,
    Type Type,
    string PrimaryKeyProperty,
    IReadOnlyList<string> AlternateKeyProperties);
