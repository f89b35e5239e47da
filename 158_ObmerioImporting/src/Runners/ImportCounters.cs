/*
 * Mutable per-run tallies that the row processor updates and runners summarize.
 */
namespace Obmerio.Importing.Runners;

internal sealed class ImportCounters
{
    public int Processed;
    public int Inserted;
    public int Updated;
    public int Deleted;
    public int Skipped;
    public int Errors;
}
