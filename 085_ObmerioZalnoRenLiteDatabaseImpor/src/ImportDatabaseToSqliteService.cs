/*
 * Declares two plain property holders: one holds a single count, the other a Guid, an int and a
 * nullable string.
 */
using System;

namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Sqlite;

internal sealed class CountResult
{
    public int Count { get; set; }
}

internal sealed class ExistingImportEntity
{
    public Guid Id { get; set; }
    public int InternalId { get; set; }
    public string? LegacyId { get; set; }
}
