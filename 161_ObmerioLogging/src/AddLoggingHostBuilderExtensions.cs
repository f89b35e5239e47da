using Microsoft.Extensions.Hosting;
using Serilog;
using Serilog.Events;
using Serilog.Settings.Configuration;
using Obmerio.Core.Common;

namespace Obmerio.Logging
{
    /// <summary>
    /// Hosting builder extensions for application logging configuration.
    /// Since AppInfo can be overridden through hosting, we need to setup logging in AddAppLogging method, not in module startup.
    /// </summary>
    public static class AddLoggingHostBuilderExtensions
    {
        /// <summary>
        /// Static state shared by every helper below; a second AddAppLogging call replaces both
        /// fields for all later configuration passes.
        /// </summary>
        private static IAppInfo _appInfo = null!;
        private static LogSettings _settings = null!;

        /// <summary>
        /// Configures application logging for a generic host builder and wires the logger into dependency injection.
        /// </summary>
        /// <param name="host">Host builder to configure.</param>
        /// <param name="appInfo">Application metadata used for log enrichment and log folder selection.</param>
        /// <param name="userSettingsManager">User settings manager used to read logging settings; if settings are missing, defaults will be used.</param>
        /// <returns>The same <see cref="IHostBuilder"/> instance for chaining.</returns>
        public static IHostBuilder AddAppLogging(this IHostBuilder host, IAppInfo appInfo, IUserSettingsManager userSettingsManager)
        {
            _appInfo = appInfo ?? throw new ArgumentNullException(nameof(appInfo));
            // The new LogSettings instance is the fallback when no "LogSettings" object is stored,
            // so every property default there applies.
            _settings = userSettingsManager.GetObject("LogSettings", new LogSettings());

            var logDirectory = GetLogDirectory();

            if (logDirectory == null)
            {
                throw new InvalidOperationException("Failed to determine log directory.");
            }

            // Must run before the file sink is built; CreateDirectory does nothing if the folder
            // already exists.
            Directory.CreateDirectory(logDirectory);

            // The trailing hyphen leaves room for the date stamp that the daily rolling file sink
            // inserts before the extension.
            var logFilePath = Path.Combine(logDirectory ?? string.Empty, $"{_appInfo?.ProductNamespace}-.log");

            // Define default (fallback) logger to capture early startup logs
            Log.Logger = CreateLoggerConfiguration(logFilePath).CreateLogger();

            // preserveStaticLogger keeps Log.Logger as the early logger instead of letting the
            // host replace it.
            return host.UseSerilog((context, services, loggerConfiguration) =>
            {
                CreateLoggerConfiguration(logFilePath, loggerConfiguration);

                // Host configuration is read after the code-built sinks and levels, so it can add
                // to or override them.
                loggerConfiguration.ReadFrom.Configuration(context.Configuration);
            }, preserveStaticLogger: true);
        }

        /// <summary>
        /// Resolves the effective log directory from settings, falling back to the application default when missing or invalid.
        /// </summary>
        /// <returns>Absolute normalized path to use for logs; product default path when configured path is empty or invalid.</returns>
        public static string GetLogDirectory()
        {
            // Without a configured folder this default is returned unchanged and is not normalized
            // by GetFullPath.
            var defaultPath = _appInfo?.LocalLogsPath;
            var logDirectory = _settings?.Directory;

            if (string.IsNullOrWhiteSpace(logDirectory))
            {
                return defaultPath;
            }

            try
            {
                // A relative path resolves against the current working directory, for example
                // "logs" becomes "<cwd>/logs".
                return Path.GetFullPath(logDirectory);
            }
            catch (ArgumentException)
            {
                return defaultPath;
            }
            catch (NotSupportedException)
            {
                return defaultPath;
            }
            catch (PathTooLongException)
            {
                return defaultPath;
            }
        }

        private static LoggerConfiguration CreateLoggerConfiguration(string logFilePath)
        {
            var cfg = new LoggerConfiguration();
            CreateLoggerConfiguration(logFilePath, cfg);

            return cfg;
        }

        private static void CreateLoggerConfiguration(string logFilePath, LoggerConfiguration cfg)
        {
            var logLevel = ReadConfiguredLogLevel();
            var retentionDays = ReadConfiguredRetentionDays();
            var fileSizeLimitBytes = ReadConfiguredFileSizeLimitBytes();
            // Microsoft and System sources never log below Warning; with Debug they get Warning,
            // with Error they get Error.
            var frameworkLogLevel = logLevel > Serilog.Events.LogEventLevel.Warning ? logLevel : Serilog.Events.LogEventLevel.Warning;

            // Set minimum level
            cfg.MinimumLevel.Is(logLevel);
            // Overrides match by source context prefix, so "Microsoft" also covers
            // "Microsoft.Extensions.Hosting".
            cfg.MinimumLevel.Override("Microsoft", frameworkLogLevel);
            cfg.MinimumLevel.Override("System", frameworkLogLevel);

            // Enrichers
            cfg.Enrich.FromLogContext();
            cfg.Enrich.WithProperty("App", _appInfo?.ProductNamespace);

            // Output sinks

            // Debug Sink - Debug (VS "Output")
            if (_settings?.EnableDebugSink != false)
            {
                cfg.WriteTo.Debug(logLevel, outputTemplate: "[{Timestamp:HH:mm:ss} {Level:u3}] {Message:lj}{NewLine}{Exception}");
            }


            // Rolling file (developer's default or server use)
            if (_settings?.EnableFileSink != false)
            {
                // Old files are deleted by age or by count (31), whichever limit is reached first.
                cfg.WriteTo.File(
                    logFilePath,
                    logLevel,
                    outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}",
                    rollingInterval: RollingInterval.Day,
                    retainedFileTimeLimit: TimeSpan.FromDays(retentionDays),
                    fileSizeLimitBytes: fileSizeLimitBytes,
                    rollOnFileSizeLimit: fileSizeLimitBytes.HasValue,
                    shared: true,
                    retainedFileCountLimit: 31);
            }

            // Console Sink - for console apps or debugging
            if (_settings?.EnableConsoleSink == true)
            {
                cfg.WriteTo.Console(logLevel, outputTemplate: "[{Timestamp:HH:mm:ss} {Level:u3}] {Message:lj}{NewLine}{Exception}");
            }

            // Seq Sink - for centralized logging in production
            if (_settings?.EnableSeqSink == true && !string.IsNullOrWhiteSpace(_settings.SeqServerUrl))
            {
                cfg.WriteTo.Seq(_settings.SeqServerUrl, logLevel);
            }
        }


        private static LogEventLevel ReadConfiguredLogLevel()
        {
            var configuredLevel = _settings?.Level;

            if (string.IsNullOrWhiteSpace(configuredLevel))
            {
                // Blank and unparseable levels both fall back to Debug, so a typo gives the most
                // verbose output.
                return LogEventLevel.Debug;
            }

            // Enum.TryParse also accepts numeric strings, such as "3" for Error, and numbers
            // outside the enum range.
            if (Enum.TryParse(configuredLevel, ignoreCase: true, out LogEventLevel parsedLevel))
            {
                return parsedLevel;
            }

            return LogEventLevel.Debug;
        }

        private static int ReadConfiguredRetentionDays()
        {
            var days = _settings?.RetentionDays ?? 7;
            // Retention of 0 or 1 days becomes 3; values above 3 are kept.
            return Math.Max(3, days); // enforce minimum of 3 days retention
        }
        private static long? ReadConfiguredFileSizeLimitBytes()
        {
            var configuredLimit = _settings?.FileSizeLimitMb ?? 0;

            // Zero or a negative value means no size limit and no rolling by size.
            if (configuredLimit <= 0)
            {
                return null;
            }

            configuredLimit = Math.Max(30, configuredLimit);
            // The cast to long comes first so the product cannot overflow int; 30 MB is 31,457,280
            // bytes.
            return (long)configuredLimit * 1024L * 1024L;
        }
    }
}
