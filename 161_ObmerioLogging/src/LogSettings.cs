/*
 * Settings object that AddAppLogging reads under the "LogSettings" key, passing a new instance as
 * the fallback, so these initializers act as the defaults.
 */
namespace Obmerio.Logging
{
    public sealed class LogSettings
    {
        public string? Directory { get; set; }
        public string? Level { get; set; }
        public int RetentionDays { get; set; } = 7;
        /// <summary>
        /// Positive values under 30 are raised to 30 MB before byte conversion, e.g. 5 gives
        /// 31457280 bytes.
        /// </summary>
        public int FileSizeLimitMb { get; set; } = 0; // unlimited
        public int LogFileCount { get; set; } = 10; // max number of distinct log filenames to merge for diagnostics
        public bool EnableFileSink { get; set; } = true;
        public bool EnableDebugSink { get; set; } = true;
        public bool EnableConsoleSink { get; set; } = false;
        public bool EnableSeqSink { get; set; } = false;
        public string? SeqServerUrl { get; set; }
    }
}
