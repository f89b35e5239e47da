namespace Obmerio.Importing.Csv;

/// <summary>
/// CSV read options for the importer pipeline.
/// </summary>
public sealed record CsvReaderOptions(char Delimiter, bool HasHeaders, bool TrimWhitespaces)
{
    /// <summary>
    /// Semicolon-delimited, with a header row and trimmed cells.
    /// </summary>
    public static CsvReaderOptions Default { get; } = new(';', HasHeaders: true, TrimWhitespaces: true);
}
