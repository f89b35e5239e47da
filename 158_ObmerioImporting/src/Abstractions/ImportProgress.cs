/*
 * A snapshot of import progress, with the current operation, key and message.
 */
namespace Obmerio.Importing.Abstractions;

public sealed record ImportProgress(
    int Processed,
    int Total,
    ImportOperation? CurrentOperation,
    string? CurrentKey,
    string? Message)
{
    /// <summary>
    /// Widening to long keeps Processed*100 from overflowing int, and Total &lt;= 0 gives 0; e.g. 3
    /// of 8 gives 300/8 = 37, since the division truncates.
    /// </summary>
    public int Percent => Total <= 0 ? 0 : (int)((long)Processed * 100 / Total);
}
