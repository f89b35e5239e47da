/*
 * Settings for one copy run: source and target provider and connection strings, an optional entity
 * filter, whether to recreate or clear the target, and rows per batch.
 */
using System.Collections.Generic;

namespace Obmerio.ZalnoRen.Lite.DatabaseCopier
{
    public class DatabaseCopyOptions
    {
        public DatabaseProviderType SourceProvider { get; set; }
        public string SourceConnectionString { get; set; } = null!;

        public DatabaseProviderType TargetProvider { get; set; }
        public string TargetConnectionString { get; set; } = null!;

        public IReadOnlyCollection<string>? SelectedEntityNames { get; set; }

        public bool RecreateTargetDatabase { get; set; } = true;
        public bool ClearTargetDataBeforeCopy { get; set; } = true;

        public int BatchSize { get; set; } = 500;
    }
}
