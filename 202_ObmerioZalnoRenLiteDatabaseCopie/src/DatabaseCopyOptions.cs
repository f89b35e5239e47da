namespace Obmerio.ZalnoRen.Lite.DatabaseCopier.Application.DatabaseCopier;

/// <summary>
/// Settings for one copy run; source and target may use different engines.
/// </summary>
public class DatabaseCopyOptions
{
    public DatabaseProviderType SourceProvider { get; set; }

    public string SourceConnectionString { get; set; } = null!;

    public DatabaseProviderType TargetProvider { get; set; }

    public string TargetConnectionString { get; set; } = null!;

    public bool RecreateTargetDatabase { get; set; } = true;

    public bool ClearTargetDataBeforeCopy { get; set; } = true;

    public int BatchSize { get; set; } = 500;

    /// <summary>
    /// Names of entities to copy, matched against the entity definitions.
    /// </summary>
    public IReadOnlyCollection<string>? SelectedEntityNames { get; set; }

    /// <summary>
    /// When set, only rows changed (or created) at or after this time are copied.
    /// </summary>
    public DateTimeOffset? ProcessedAfter { get; set; }

    /// <summary>
    /// Detaches loaded related objects so each table pass inserts only its own rows.
    /// </summary>
    public bool ClearNavigationProperties { get; set; } = true;
}
