/*
 * Settings for parsing delimited input, plus flags for allowing deletes and doing a dry run.
 */
namespace Obmerio.Importing.Abstractions;

public sealed record ImportOptions(
    char Delimiter,
    bool HasHeaders,
    bool TrimWhitespaces,
    bool AllowDelete,
    bool DryRun)
{
    /// <summary>
    /// Semicolon delimiter, header row expected, whitespace trimmed, deletes and dry run off.
    /// </summary>
    public static ImportOptions Default { get; } = new(';', true, true, false, false);
}
