using System.Collections.Generic;

namespace Obmerio.Importing.Csv;

/// <summary>
/// One CSV record consumed by the importer pipeline.
/// Values come from the configured delimiter separated source line.
/// </summary>
public sealed record CsvRow(int RowNumber, IReadOnlyDictionary<string, string?> Fields);
