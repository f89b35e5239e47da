/*
 * Holds the application's identity (company, product, edition, namespaces, supported cultures) on
 * one lazily created shared instance and works out a version string from the entry assembly. It
 * also builds per-user local and roaming folder paths, creating each folder when it is read. The
 * identity values are set through Initialize. The path getters combine CompanyNamespace and
 * ProductNamespace, so Initialize has to run before any path is read. Until then CompanyNamespace
 * is null, and Path.Combine throws ArgumentNullException on a null part.
 */
using System;
using System.IO;
using System.Reflection;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Core;

/// <summary>
/// Html sayfalarına geçirilebilecek ayarları sağlar.
/// </summary>
public class AppInfo : IAppInfo
{
    #region Singleton

    /// <summary>
    /// AppInfo sınıfının singleton instance'ı.
    /// </summary>
    public static AppInfo Instance => _instance.Value;

    /// <summary>
    /// Lazy&lt;T&gt; with the default thread-safety mode runs the factory only once, even when
    /// several threads read Instance together. The constructor is public, so an instance made with
    /// new is separate and does not see values passed to Initialize on this one.
    /// </summary>
    private static readonly Lazy<AppInfo> _instance = new(() => new AppInfo());

    /// <summary>
    /// Overwrites every identity property on each call and does not check its arguments, so nulls
    /// are stored as given.
    /// </summary>
    public void Initialize(string companyName, string companyNamespace, string productName, string editionName, string productNamespace, string fullName, string[] supportedCultures)
    {
        CompanyName = companyName;
        CompanyNamespace = companyNamespace;
        ProductName = productName;
        EditionName = editionName;
        ProductNamespace = productNamespace;
        // The namespaces are joined with a dot, so "Acme" and "Shop" give "Acme.Shop".
        AppNamespace = companyNamespace + "." + productNamespace;
        FullName = fullName;
        SupportedCultures = supportedCultures;
    }

    public string ProductName { get; private set; } = string.Empty;

    public string EditionName { get; private set; } = string.Empty;

    public string ProductNamespace { get; private set; } = string.Empty;

    public string AppNamespace { get; private set; } = string.Empty;

    public string FullName { get; private set; } = string.Empty;

    public string[] SupportedCultures { get; private set; } = Array.Empty<string>();

    #endregion Singleton

    /// <summary>
    /// The version is read once here and never changes afterwards.
    /// </summary>
    public AppInfo() => _version = ResolveVersion();

    /// <summary>
    /// These two have no initializer and stay null until Initialize runs, unlike the properties
    /// above, which start as empty strings.
    /// </summary>
    public string CompanyName { get; private set; }
    public string CompanyNamespace { get; private set; }

    private readonly string _version;

    public string Version => _version;


    /// <summary>
    /// Tries three sources in order: the informational version with build metadata removed, then
    /// the file version, then the assembly name version. It falls back to "0.0.0" when all three
    /// are missing.
    /// </summary>
    private string ResolveVersion()
    {
        // GetEntryAssembly can return null, for example when the code is hosted from unmanaged
        // code. In that case the assembly holding this class is used.
        var asm = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();

        var infoVersion = asm.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;
        if (!string.IsNullOrWhiteSpace(infoVersion))
        {
            // "1.0.3-beta.2+gitsha" gibi sürümlerde "+" ve sonrasındaki derleme bilgisini atarız
            var plusIndex = infoVersion.IndexOf('+', StringComparison.Ordinal);
            // For "2.1.0+abc" the index of '+' is 5, so Substring(0, 5) gives "2.1.0". A string
            // without '+' is returned unchanged.
            return (plusIndex < 0) ? infoVersion : infoVersion.Substring(0, plusIndex);
        }

        var fileVersion = asm.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version;
        if (!string.IsNullOrWhiteSpace(fileVersion))
            return fileVersion;

        return asm.GetName().Version?.ToString() ?? "0.0.0";
    }

    /// <summary>
    /// İşletim sisteminin %LOCALAPPDATA% altındaki firma klasörü.
    /// </summary>
    public string LocalPath
    {
        get
        {
            // The trailing backslash is trimmed before combining, giving a path like
            // LocalAppData\CompanyNamespace\ProductNamespace. CreateDirectory also creates any
            // missing parent folders, and the existence check runs on every read.
            var result = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData).TrimEnd('\\'), CompanyNamespace, ProductNamespace);
            if (!Directory.Exists(result))
                Directory.CreateDirectory(result);
            return result;
        }
    }

    /// <summary>
    /// Uygulama bilgilerini barındıran log dosyalarının tutuluğu dizin.
    /// <para>
    /// İşletim sisteminin %LOCALAPPDATA% altındaki firma klasöründe tutuluyor.
    /// </para>
    /// </summary>
    public string LocalLogsPath
    {
        get
        {
            // Reading LocalPath here also makes sure the parent folder exists before the Logs
            // subfolder is created.
            var result = Path.Combine(LocalPath, "Logs");
            if (!Directory.Exists(result))
                Directory.CreateDirectory(result);
            return result;
        }
    }

    public string LocalUpdatesPath
    {
        get
        {
            var result = Path.Combine(LocalPath, "Updates");
            if (!Directory.Exists(result))
                Directory.CreateDirectory(result);
            return result;
        }
    }

    public string LocalDataPath
    {
        get
        {
            var result = Path.Combine(LocalPath, "Data");
            if (!Directory.Exists(result))
                Directory.CreateDirectory(result);
            return result;
        }
    }

    public string RoamingPath
    {
        get
        {
            // Works the same way as LocalPath, but under the roaming ApplicationData folder.
            var result = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData).TrimEnd('\\'), CompanyNamespace, ProductNamespace);
            if (!Directory.Exists(result))
                Directory.CreateDirectory(result);
            return result;
        }
    }
}
