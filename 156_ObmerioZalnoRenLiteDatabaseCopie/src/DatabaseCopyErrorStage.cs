/*
 * Names the step of a copy run in which an error was raised for error reports.
 */
namespace Obmerio.ZalnoRen.Lite.DatabaseCopier
{
    public enum DatabaseCopyErrorStage
    {
        DeleteTargetDatabase,
        MigrateTargetDatabase,
        ClearTargetData,
        CopyEntity,
        EnableIdentityInsert,
        DisableIdentityInsert,
        ResetSequence,
        CommitTransaction,
        FetchBatch,
        PersistBatch
    }
}
