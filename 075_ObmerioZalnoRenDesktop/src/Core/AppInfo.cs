/*
 * Holds the application's identity, version and per-user folder locations as a lazily created
 * singleton. The version is fixed at construction from assembly attributes. Names and namespaces
 * stay empty or null until Initialize supplies them. The folder properties build their paths from
 * CompanyNamespace and ProductNamespace, so Initialize must run first, because Path.Combine throws
 * on a null segment. Initialize also starts a background fetch of a JSON system description from a
 * service resolved through HostManager. The SystemInfo getter retries that fetch whenever the
 * cached text is still empty.
 */
using System.IO;
using System.Reflection;

using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Desktop.Core;

public class AppInfo : IAppInfo
{
    readonly string _version;

    /// <summary>
    /// Lazy&lt;T&gt; defers construction until Instance is first read and, in its default mode,
    /// creates only one instance even when several threads race.
    /// </summary>
    private static readonly Lazy<AppInfo> _instance = new(() => new AppInfo());
    public static AppInfo Instance => _instance.Value;
    private string _systemInfo;
    public string ProductName { get; private set; } = string.Empty;
    public string EditionName { get; private set; } = string.Empty;
    public string ProductNamespace { get; private set; } = string.Empty;
    public string AppNamespace { get; private set; } = string.Empty;
    public string FullName { get; private set; } = string.Empty;
    public string[] SupportedCultures { get; private set; } = [];

    public AppInfo()
    {
        _version = ResolveVersion();
    }

    public void Initialize(string companyName, string companyNamespace, string productName, string editionName, string productNamespace, string fullName, string[] supportedCultures)
    {
        CompanyName = companyName;
        CompanyNamespace = companyNamespace;
        ProductName = productName;
        EditionName = editionName;
        ProductNamespace = productNamespace;
        // Joins the two namespaces with a dot, so "X" and "Y" give "X.Y".
        AppNamespace = $"{companyNamespace}.{productNamespace}";
        FullName = fullName;
        SupportedCultures = supportedCultures;

        // Fire-and-forget: Initialize returns before the system information arrives, so SystemInfo
        // may still be null right after it.
        Task.Run(async () => await SetSystemInfo());
    }

    public string CompanyName { get; private set; }
    public string CompanyNamespace { get; private set; }

    public string Version => _version;

    /// <summary>
    /// Tries three sources in order: the informational version, then the file version, then the
    /// assembly name version. The first non-blank one wins.
    /// </summary>
    private string ResolveVersion()
    {
        var asm = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();

        var info = asm.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;
        if (!string.IsNullOrWhiteSpace(info))
        {
            // Strips build metadata after '+', so "2.1.0+7f3c" becomes "2.1.0"; a string without
            // '+' is returned whole.
            var plus = info.IndexOf('+', StringComparison.Ordinal);
            return plus >= 0 ? info[..plus] : info;
        }

        var file = asm.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version;
        if (!string.IsNullOrWhiteSpace(file))
        {
            return file;
        }

        return asm.GetName().Version?.ToString() ?? "0.0.0";
    }

    public string LocalPath
    {
        get
        {
            // Each read recomputes the path and creates the folder if it is missing, so callers
            // always get an existing directory. The Logs, Updates and Data properties nest under
            // this one and create their subfolders the same way.
            string _localPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData).TrimEnd('\\'), CompanyNamespace, ProductNamespace);

            if (!Directory.Exists(_localPath))
                Directory.CreateDirectory(_localPath);

            return _localPath;
        }
    }

    public string LocalLogsPath
    {
        get
        {
            string _localLogsPath = Path.Combine(LocalPath, "Logs");

            if (!Directory.Exists(_localLogsPath))
                Directory.CreateDirectory(_localLogsPath);

            return _localLogsPath;
        }
    }

    public string LocalUpdatesPath
    {
        get
        {
            string _localUpdatesPath = Path.Combine(LocalPath, "Updates");

            if (!Directory.Exists(_localUpdatesPath))
                Directory.CreateDirectory(_localUpdatesPath);

            return _localUpdatesPath;
        }
    }

    public string LocalDataPath
    {
        get
        {
            string _localDataPath = Path.Combine(LocalPath, "Data");

            if (!Directory.Exists(_localDataPath))
                Directory.CreateDirectory(_localDataPath);

            return _localDataPath;
        }
    }

    public string RoamingPath
    {
        get
        {
            string _roamingPath = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData).TrimEnd('\\'), CompanyNamespace, ProductNamespace);

            if (!Directory.Exists(_roamingPath))
                Directory.CreateDirectory(_roamingPath);

            return _roamingPath;
        }
    }

    public async Task SetSystemInfo()
    {
        _systemInfo = await HostManager.GetRequiredService<Obmerio.SystemInfo.ISystemInfoProvider>().GetSystemInfoAsJsonAsync();
    }
    public string SystemInfo
    {
        get
        {
            // An empty cache starts another background fetch but does not wait for it, so this
            // read returns the current value, which may still be null.
            if (string.IsNullOrEmpty(_systemInfo))
            {
                Task.Run(async () => await SetSystemInfo());

            }
            return _systemInfo;
        }
    }
}
