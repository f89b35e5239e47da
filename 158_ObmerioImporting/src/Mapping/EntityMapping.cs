using System;
using System.Collections.Generic;

namespace Obmerio.Importing.Mapping;

/// <summary>
/// Beschreibt das Mapping zwischen Layout-Spalten (Kopfzeile) und einer Entity.
/// </summary>
/// <param name="EntityType">Der Zieltyp.</param>
/// <param name="KeyProperty">Die Business-Key-Property.</param>
/// <param name="Columns">Die Spaltenzuordnungen.</param>
public sealed record EntityMapping(
    Type EntityType,
    string KeyProperty,
    IReadOnlyList<ColumnMapping> Columns);
