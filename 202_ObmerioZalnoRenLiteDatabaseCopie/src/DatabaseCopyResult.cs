/*
 * Summarises a whole copy run: success flag, elapsed time, per-entity outcomes and collected
 * errors; null lists are stored as empty ones.
 */
namespace Obmerio.ZalnoRen.Lite.DatabaseCopier.Application.DatabaseCopier;

public class DatabaseCopyResult(
    bool isSuccess,
    TimeSpan elapsed,
    IReadOnlyList<DatabaseCopyEntityResult> entityResults,
    IReadOnlyList<DatabaseCopyErrorEventArgs> errors)
{
    public bool IsSuccess { get; } = isSuccess;

    public TimeSpan Elapsed { get; } = elapsed;

    /// <summary>
    /// Summed once at construction; entity results of 3 and 5 copied rows give 8.
    /// </summary>
    public int TotalCopiedCount { get; } = (entityResults ?? []).Sum(r => r.CopiedCount);

    public IReadOnlyList<DatabaseCopyEntityResult> EntityResults { get; } = entityResults ?? [];

    public IReadOnlyList<DatabaseCopyErrorEventArgs> Errors { get; } = errors ?? [];
}
