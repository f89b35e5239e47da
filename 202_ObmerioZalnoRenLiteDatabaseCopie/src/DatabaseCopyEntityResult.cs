/*
 * Holds the outcome of copying one entity: rows copied out of its total, and whether it succeeded.
 */
namespace Obmerio.ZalnoRen.Lite.DatabaseCopier.Application.DatabaseCopier;

public class DatabaseCopyEntityResult(
    string entityName,
    int copiedCount,
    int totalCount,
    bool isSuccess)
{
    public string EntityName { get; } = entityName;

    public int CopiedCount { get; } = copiedCount;

    public int TotalCount { get; } = totalCount;

    public bool IsSuccess { get; } = isSuccess;
}
