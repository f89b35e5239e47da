using System;

namespace Obmerio.Importing.Abstractions;

/// <summary>
/// CLR entity metadata used by the importer pipeline (entity type + business key property name).
/// </summary>
public sealed record EntityImportDefinition(string EntityName, Type EntityType, string BusinessKeyProperty);
