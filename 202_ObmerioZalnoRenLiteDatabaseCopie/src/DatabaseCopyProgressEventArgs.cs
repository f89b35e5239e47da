/*
 * Reports, for one entity, how many rows have been copied so far out of its total.
 */
namespace Obmerio.ZalnoRen.Lite.DatabaseCopier.Application.DatabaseCopier;

public class DatabaseCopyProgressEventArgs(
    string entityName,
    int copiedCount,
    int totalCount)
{
    public string EntityName { get; } = entityName;

    public int CopiedCount { get; } = copiedCount;

    public int TotalCount { get; } = totalCount;
}
