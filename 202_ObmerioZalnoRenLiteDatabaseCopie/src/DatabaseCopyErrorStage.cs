/*
 * Names the step of a copy run in which an error occurred, as reported in error events.
 */
namespace Obmerio.ZalnoRen.Lite.DatabaseCopier.Application.DatabaseCopier;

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
    ReadEntities,
    WriteEntities
}
