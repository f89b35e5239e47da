using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Core.Common;

/// <summary>
/// Progress of the startup seeding: steps done of all steps, the running step (seed service) and,
/// when a data type reported, its own progress.
/// </summary>
public sealed record StartupSeedProgress(
    int CompletedSteps,
    int TotalSteps,
    string StepName,
    SeedDataProgress? DataProgress = null)
{
    /// <summary>
    /// Steps the setup screen counts for the reference data load before the report templates.
    /// </summary>
    public const int ReferenceLoadSteps = 8;
}
