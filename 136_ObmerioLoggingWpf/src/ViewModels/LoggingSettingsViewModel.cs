/*
 * Backs the logging settings page. It loads stored log settings into a LoggingSettingsModel,
 * writes them back after normalizing them, and lets the user pick a log folder. It also exports a
 * diagnostics zip that holds an info.txt summary of the assembly, runtime and log settings, plus
 * the newest log files. Saving and exporting clamp values the same way: retention of at least 3
 * days, a file count of at least 1, and a size limit of 0 or at least 30 MB. The dialogs run on
 * the UI thread, and the zip is built on a worker thread from values captured before it starts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using Microsoft.Win32;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Logging.Wpf.ViewModels;

public class LoggingSettingsViewModel : SimpleViewModel<LoggingSettingsModel>, ISettingsViewModel
{
    /// <summary>
    /// These level names match Serilog's LogEventLevel names; Debug is used when no level is
    /// stored.
    /// </summary>
    public IReadOnlyList<string> LogLevels { get; } =
    [
        "Verbose",
        "Debug",
        "Information",
        "Warning",
        "Error",
        "Fatal",
    ];

    private readonly IAppInfo appInfo;
    /// <summary>
    /// Stays at default until an export completes in this instance and is held only in memory.
    /// </summary>
    private DateTime lastDiagnosticsPackageUtc;

    public LoggingSettingsViewModel()
    {
        appInfo = HostManager.GetRequiredService<IAppInfo>();
        Model = new LoggingSettingsModel();
        BrowseLogDirectory = new AsyncCommand(OnBrowseLogDirectory);
        CreateDiagnosticsPackage = new AsyncCommand(OnCreateDiagnosticsPackage);

        // A directory cleared by the user is replaced with the default directory.
        Model.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(LoggingSettingsModel.LogDirectory) && string.IsNullOrWhiteSpace(Model.LogDirectory))
                Model.LogDirectory = GetDefaultLogDirectory();
        };
    }

    /// <summary>
    /// 从持久化设置载入到 <see cref="SimpleViewModel{LoggingSettingsModel}.Model"/>
    /// </summary>
    public void LoadFromSettings()
    {
        // A missing entry yields a new LogSettings, whose values then pass through the fallbacks
        // below.
        var current = userSettingsManager.GetObject<LogSettings>(nameof(LogSettings), new LogSettings());
        Model.LogDirectory = string.IsNullOrWhiteSpace(current.Directory) ? GetDefaultLogDirectory() : current.Directory;
        Model.LogLevel = current.Level ?? "Debug";
        // A stored retention below 3 is raised to 3, so 1 loads as 3; a missing value gives 7.
        Model.LogRetentionDays = Math.Max(3, current?.RetentionDays ?? 7);
        // 0 means no size limit, as the export's info text reports.
        Model.LogFileSizeLimitMb = current?.FileSizeLimitMb ?? 0;
        Model.DiagnosticsLogFileCount = Math.Max(1, current?.LogFileCount ?? 10);
        Model.EnableFileSink = current?.EnableFileSink ?? true;
        Model.EnableDebugSink = current?.EnableDebugSink ?? true;
        Model.EnableConsoleSink = current?.EnableConsoleSink ?? false;
        Model.EnableSeqSink = current?.EnableSeqSink ?? false;
        Model.SeqServerUrl = current?.SeqServerUrl ?? string.Empty;
    }

    public IAsyncCommand BrowseLogDirectory { get; }

    public IAsyncCommand CreateDiagnosticsPackage { get; }

    public string LastDiagnosticsPackageText
    {
        get
        {
            // A default value means no export has finished yet; the Never text reuses an
            // auto-update localization key.
            if (lastDiagnosticsPackageUtc == default)
                return T("AutoUpdate_LastChecked_Never", "Never");

            // Uses the current culture's short date and time pattern.
            return lastDiagnosticsPackageUtc.ToLocalTime().ToString("g");
        }
    }

    public void SaveSettings()
    {
        // Loads the whole settings document so only the LogSettings section is replaced and every
        // other section is written back as it was.
        var all = userSettingsManager.LoadSettings();

        // A size limit of 0 or below is stored as 0 (no limit), and 1 to 29 becomes 30: 10 is
        // saved as 30, while 50 stays 50.
        var logSettings = new LogSettings
        {
            Directory = Model.LogDirectory ?? string.Empty,
            Level = Model.LogLevel ?? string.Empty,
            RetentionDays = Math.Max(3, Model.LogRetentionDays),
            FileSizeLimitMb = Model.LogFileSizeLimitMb <= 0 ? 0 : Math.Max(30, Model.LogFileSizeLimitMb),
            LogFileCount = Math.Max(1, Model.DiagnosticsLogFileCount),
            EnableFileSink = Model.EnableFileSink,
            EnableDebugSink = Model.EnableDebugSink,
            EnableConsoleSink = Model.EnableConsoleSink,
            EnableSeqSink = Model.EnableSeqSink,
            SeqServerUrl = Model.SeqServerUrl,
        };

        // Uses the same key that LoadFromSettings reads.
        all[nameof(LogSettings)] = JsonSerializer.SerializeToNode(logSettings);

        userSettingsManager.SaveSettings(all);
    }

    private async Task OnBrowseLogDirectory()
    {
        // Starts the dialog in the current directory only if that directory exists on disk.
        var initialDirectory = !string.IsNullOrWhiteSpace(Model.LogDirectory) && Directory.Exists(Model.LogDirectory)
            ? Model.LogDirectory
            : GetDefaultLogDirectory();

        // An open-file dialog serves as a folder picker: with the existence and name checks off,
        // the user browses into a folder and accepts the placeholder file name.
        var dialog = new OpenFileDialog
        {
            Title = T("LogSettings_Directory", "Log directory"),
            InitialDirectory = initialDirectory,
            CheckFileExists = false,
            ValidateNames = false,
            FileName = "Select folder",
        };

        if (dialog.ShowDialog() != true)
            return;

        // Removing the placeholder name leaves the folder the user was in, e.g. C:\Logs\Select
        // folder gives C:\Logs.
        var selectedDirectory = Path.GetDirectoryName(dialog.FileName);
        if (string.IsNullOrWhiteSpace(selectedDirectory))
            return;

        Model.LogDirectory = selectedDirectory;
        // Only satisfies the async signature that AsyncCommand needs; nothing is awaited.
        await Task.CompletedTask;
    }

    private async Task OnCreateDiagnosticsPackage()
    {
        // The time-stamped default name, e.g. obmerio-diagnostics-20240105-143000.zip, keeps
        // repeated exports from colliding.
        var dialog = new SaveFileDialog
        {
            Title = T("LogSettings_SelectDiagExport", "Export diagnostics"),
            Filter = string.Concat(T("LogSettings_FileFilter_Zip", "Zip files"), "|*.zip|All files|*.*"),
            DefaultExt = ".zip",
            AddExtension = true,
            FileName = $"obmerio-diagnostics-{DateTime.Now:yyyyMMdd-HHmmss}.zip",
        };

        if (dialog.ShowDialog() != true || string.IsNullOrWhiteSpace(dialog.FileName))
            return;

        var zipPath = dialog.FileName;
        // Model values are read here on the UI thread and passed by value, so the worker thread
        // never touches the model.
        var logDir = string.IsNullOrWhiteSpace(Model.LogDirectory) ? GetDefaultLogDirectory() : Model.LogDirectory;

        // These are the same clamps as in SaveSettings, so info.txt reports the values that would
        // be saved.
        var logCount = Math.Max(1, Model.DiagnosticsLogFileCount);
        var retentionDays = Math.Max(3, Model.LogRetentionDays);
        var level = string.IsNullOrWhiteSpace(Model.LogLevel) ? "Debug" : Model.LogLevel!;
        var fileSizeLimitMb = Model.LogFileSizeLimitMb <= 0 ? 0 : Math.Max(30, Model.LogFileSizeLimitMb);

        // If the core throws, the exception comes out of this await, and the log line and
        // timestamp below are skipped.
        await Task.Run(() => CreateDiagnosticsPackageCore(zipPath, logDir, logCount, retentionDays, level, fileSizeLimitMb));

        Serilog.Log.Information("Diagnostics package created: {ZipPath}", zipPath);
        lastDiagnosticsPackageUtc = DateTime.UtcNow;
        // The text is computed from the field, so bindings must be told that it changed.
        RaisePropertyChanged(nameof(LastDiagnosticsPackageText));
    }

    private string GetDefaultLogDirectory()
    {
        // Prefers the directory reported by AddLoggingHostBuilderExtensions and falls back to the
        // app's local logs path when that is blank.
        var actual = AddLoggingHostBuilderExtensions.GetLogDirectory();
        if (!string.IsNullOrWhiteSpace(actual))
            return actual;

        return appInfo.LocalLogsPath;
    }

    private string T(string key, string fallback)
    {
        // Returns the fallback when L is null or gives a blank value for the key.
        if (L == null)
        {
            return fallback;
        }

        var value = L[key];
        return string.IsNullOrWhiteSpace(value) ? fallback : value;
    }

    private static void CreateDiagnosticsPackageCore(
        string zipPath,
        string logDirectory,
        int logFileCount,
        int logRetentionDays,
        string logLevel,
        int logFileSizeLimitMb)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(zipPath);
        ArgumentException.ThrowIfNullOrWhiteSpace(logDirectory);

        // A bare file name has no directory part, so the current directory, which already exists,
        // is used instead.
        Directory.CreateDirectory(Path.GetDirectoryName(zipPath) ?? Environment.CurrentDirectory);
        // Creating the log folder lets a folder that was never used give an empty file list.
        Directory.CreateDirectory(logDirectory);

        // Deleting the file first is needed because FileMode.CreateNew below throws if the file
        // exists; the save dialog has already confirmed the overwrite.
        if (File.Exists(zipPath))
            File.Delete(zipPath);

        var logFiles = GetRecentLogFiles(logDirectory, logFileCount);
        var infoText = BuildDiagnosticsInfoText(
            logDirectory: logDirectory,
            logLevel: logLevel,
            logRetentionDays: logRetentionDays,
            logFileSizeLimitMb: logFileSizeLimitMb,
            includedLogFiles: logFiles);

        using var zipStream = new FileStream(zipPath, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.None);
        using var archive = new ZipArchive(zipStream, ZipArchiveMode.Create, leaveOpen: false);

        // info.txt
        var infoEntry = archive.CreateEntry("info.txt", CompressionLevel.Optimal);
        // In Create mode only one entry can be open for writing, so this writer is disposed before
        // the log entries are added.
        using (var entryStream = infoEntry.Open())
        using (var writer = new StreamWriter(entryStream))
        {
            writer.Write(infoText);
        }

        foreach (var file in logFiles)
        {
            // Log files go under a logs/ folder in the zip and keep their own file names.
            var entryName = $"logs/{file.Name}";
            var entry = archive.CreateEntry(entryName, CompressionLevel.Optimal);
            // The using declarations close this entry at the end of each iteration, before the
            // next entry is created.
            using var entryStream = entry.Open();
            // FileShare.ReadWrite lets the copy read log files that the running logger still holds
            // open for writing.
            using var fileStream = new FileStream(file.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            fileStream.CopyTo(entryStream);
        }
    }

    private static List<FileInfo> GetRecentLogFiles(string logDirectory, int logFileCount)
    {
        try
        {
            var dir = new DirectoryInfo(logDirectory);
            // The *.log* pattern also matches names such as app.log.1. Files are sorted newest
            // first by last write time and the first logFileCount are kept, e.g. 10 out of 25.
            return dir.EnumerateFiles("*.log*", SearchOption.TopDirectoryOnly)
                .OrderByDescending(f => f.LastWriteTimeUtc)
                .Take(logFileCount)
                .ToList();
        }
        catch (DirectoryNotFoundException)
        {
            // Only a missing directory is caught; any other IO error reaches the caller.
            return new List<FileInfo>();
        }
    }

    private static string BuildDiagnosticsInfoText(
        string logDirectory,
        string logLevel,
        int logRetentionDays,
        int logFileSizeLimitMb,
        IReadOnlyList<FileInfo> includedLogFiles)
    {
        // GetEntryAssembly can return null, so the assembly running this code is used in that
        // case.
        var entryAssembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
        var exePath = entryAssembly.Location;
        // Location can be empty, for example in single-file apps, so the file version is read only
        // when the path names an existing file.
        var fileVersionInfo = !string.IsNullOrWhiteSpace(exePath) && File.Exists(exePath)
            ? FileVersionInfo.GetVersionInfo(exePath)
            : null;

        var informationalVersion = entryAssembly
            .GetCustomAttribute<AssemblyInformationalVersionAttribute>()
            ?.InformationalVersion;

        // BuildTimeUtc below is the executable's last write time, and it is left empty when the
        // file is unavailable.
        var exeLastWriteUtc = string.IsNullOrWhiteSpace(exePath) || !File.Exists(exePath)
            ? (DateTime?)null
            : File.GetLastWriteTimeUtc(exePath);

        var lines = new List<string>
        {
            "SampleApp - Diagnostics",
            $"CreatedLocal: {DateTime.Now:g}",
            $"CreatedUtc: {DateTime.UtcNow:o}",
            "",
            "Assembly: " + entryAssembly.GetName().Name,
            $"AssemblyVersion: {entryAssembly.GetName().Version}",
            "FileVersion: " + fileVersionInfo?.FileVersion,
            "ProductVersion: " + fileVersionInfo?.ProductVersion,
            "InformationalVersion: " + informationalVersion,
            "ExecutablePath: " + exePath,
            "BuildTimeUtc: " + (exeLastWriteUtc?.ToString("o") ?? string.Empty),
            "",
            "OS: " + RuntimeInformation.OSDescription,
            "Framework: " + RuntimeInformation.FrameworkDescription,
            $"ProcessArchitecture: {RuntimeInformation.ProcessArchitecture}",
            $"OSArchitecture: {RuntimeInformation.OSArchitecture}",
            "",
            "LogDirectory: " + logDirectory,
            "LogLevelSetting: " + logLevel,
            "RollingInterval: Day",
            "FileSizeLimitMbSetting: " + (logFileSizeLimitMb <= 0 ? "(no limit)" : logFileSizeLimitMb.ToString()),
            $"LogRetentionDaysSetting: {logRetentionDays}",
            $"IncludedLogFiles: {includedLogFiles.Count}",
        };

        foreach (var f in includedLogFiles)
        {
            // Each included file is listed with its size in bytes and its UTC last write time in
            // round-trip format.
            lines.Add($"- {f.Name} ({f.Length} bytes, {f.LastWriteTimeUtc:o} utc)");
        }

        lines.Add("");
        lines.Add("Note: Log level / file size limit / retention may require an app restart to take effect.");

        return string.Join(Environment.NewLine, lines);
    }
}
