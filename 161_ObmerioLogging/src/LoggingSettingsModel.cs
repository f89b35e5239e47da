/*
 * Bindable model for editing the logging options, with field defaults that match LogSettings. The
 * level and numeric setters replace or clamp their input before SetProperty stores it, so the
 * level is never blank and the counts stay within their minimums.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.Logging
{
    public class LoggingSettingsModel : BindableBase
    {
        string logLevel = "Debug";
        string logDirectory = string.Empty;
        int logRetentionDays = 7;
        int logFileSizeLimitMb = 0;
        int diagnosticsLogFileCount = 10;
        bool enableFileSink = true;
        /// <summary>
        /// Debug and file output start on and console and Seq start off, the same defaults
        /// CreateLoggerConfiguration uses for the matching LogSettings flags.
        /// </summary>
        bool enableDebugSink = true;
        bool enableConsoleSink = false;
        bool enableSeqSink = false;
        string seqServerUrl = string.Empty;

        /// <summary>
        /// Allowed values: Debug, Information, Warning, Error, Fatal
        /// </summary>
        public string LogLevel
        {
            get => logLevel;
            set
            {
                // Blank or whitespace input becomes "Debug"; any other text is stored unchanged,
                // without checking it against the allowed names.
                var sanitizedValue = string.IsNullOrWhiteSpace(value) ? "Debug" : value;
                SetProperty(ref logLevel, sanitizedValue);
            }
        }

        /// <summary>
        /// Leave <c>null</c> to use platform-specific default log folder
        /// </summary>
        public string LogDirectory
        {
            get => logDirectory;
            set => SetProperty(ref logDirectory, value);
        }

        /// <summary>
        /// Days to retain rotated files. 
        /// Minimum to 3 days to ensure there's enough logs for crash-triggered diagnostics reports.
        /// </summary>
        public int LogRetentionDays
        {
            get => logRetentionDays; set
            {
                // Values below 3 become 3, e.g. 1 gives 3, the same floor
                // ReadConfiguredRetentionDays applies.
                var sanitizedValue = Math.Max(3, value);
                SetProperty(ref logRetentionDays, sanitizedValue);
            }
        }

        /// <summary>
        /// Zero means unlimited.
        /// Enforced Minimum: 30 Mb
        /// </summary>
        public int LogFileSizeLimitMb
        {
            get => logFileSizeLimitMb;
            set
            {
                // Zero or negative input collapses to 0 (unlimited), and 1 to 29 rise to 30, e.g.
                // 10 gives 30 while 50 stays 50.
                var sanitizedValue = value <= 0 ? 0 : Math.Max(30, value);
                SetProperty(ref logFileSizeLimitMb, sanitizedValue);
            }
        }

        /// <summary>
        /// Enforced Minimum: 1
        /// </summary>
        public int DiagnosticsLogFileCount
        {
            get => diagnosticsLogFileCount; set
            {
                // Zero or negative input, e.g. -5, becomes 1.
                var sanitizedValue = Math.Max(1, value);
                SetProperty(ref diagnosticsLogFileCount, sanitizedValue);
            }
        }

        public bool EnableFileSink
        {
            get => enableFileSink;
            set => SetProperty(ref enableFileSink, value);
        }

        public bool EnableDebugSink
        {
            get => enableDebugSink;
            set => SetProperty(ref enableDebugSink, value);
        }
        public bool EnableConsoleSink
        {
            get => enableConsoleSink;
            set => SetProperty(ref enableConsoleSink, value);
        }

        public bool EnableSeqSink
        {
            get => enableSeqSink;
            set => SetProperty(ref enableSeqSink, value);
        }

        public string SeqServerUrl
        {
            get => seqServerUrl;
            set => SetProperty(ref seqServerUrl, value);
        }
    }
}
