/*
 * Decides whether an update is available by reading the installed version, fetching the manifest
 * and comparing the two. When a newer version exists, it picks language-specific text and an
 * installer URL from the UI culture and OS bitness, falling back from the matching MSI package to
 * the bundle. It also adds a patch URL when the patch can start from the installed version. Fetch
 * failures other than cancellation become a no-update decision instead of an exception.
 */
using System.Globalization;
using Microsoft.Extensions.Logging;

namespace Obmerio.Updater;

public sealed class UpdateService : IUpdateService
{
    private readonly IUpdateManifestClient _client;
    private readonly IAppVersionProvider _versionProvider;
    private readonly ILogger<UpdateService> _logger;

    public UpdateService(
        IUpdateManifestClient client,
        IAppVersionProvider versionProvider,
        ILogger<UpdateService> logger)
    {
        _client = client;
        _versionProvider = versionProvider;
        _logger = logger;
    }

    public async Task<UpdateDecision> CheckForUpdatesAsync(Uri manifestUri, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(manifestUri);

        Version current = _versionProvider.GetCurrentVersion();

        _logger.LogInformation(
            "Checking for updates. Current version: {CurrentVersion}, Manifest: {ManifestUri}",
            current, manifestUri);

        UpdateManifest manifest;
        // Cancellation is rethrown so callers can stop; any other failure is logged and reported
        // as no update, with LatestVersion set to the current version.
        try
        {
            manifest = await _client.GetManifestAsync(manifestUri, cancellationToken);
        }
        catch (OperationCanceledException)
        {
            _logger.LogDebug("Update check was cancelled.");
            throw;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to fetch update manifest from {ManifestUri}", manifestUri);
            return new UpdateDecision(
                false,
                CurrentVersion: current,
                LatestVersion: current);
        }

        if (manifest is null)
        {
            _logger.LogWarning("Update manifest was null or empty.");
            return new UpdateDecision(false, current, current);
        }

        Version latest = manifest.ParsedVersion;

        // Equal versions count as up to date: current 2.1.0 with latest 2.1.0 returns HasUpdate
        // false, while latest 2.1.1 continues.
        if (latest <= current)
        {
            _logger.LogInformation(
                "Application is up to date. Current: {CurrentVersion}, Latest: {LatestVersion}",
                current, latest);
            return new UpdateDecision(false, current, latest);
        }

        _logger.LogInformation(
            "Update available. Current: {CurrentVersion}, Latest: {LatestVersion}",
            current, latest);

        // Resolve localized values (i18n)
        bool isTr = CultureInfo.CurrentUICulture.Name.StartsWith("tr", StringComparison.OrdinalIgnoreCase);
        // Any UI culture whose name starts with tr, such as tr-TR, selects Turkish fields, and
        // every other culture gets English. OS bitness, not process bitness, picks the x64 or x86
        // MSI.
        bool is64 = Environment.Is64BitOperatingSystem;

        string description = isTr ? manifest.DescriptionTr : manifest.DescriptionEn;
        string? title = isTr ? manifest.TitleTr : manifest.TitleEn;
        
        var specificPkg = isTr 
            ? (is64 ? manifest.MsiUrlX64Tr : manifest.MsiUrlX86Tr)
            : (is64 ? manifest.MsiUrlX64En : manifest.MsiUrlX86En);

        Uri? installer = specificPkg?.DownloadUrl;
        Uri? notes = specificPkg?.NotesUrl;

        Uri? license = isTr ? manifest.LicenseUrlTr : manifest.LicenseUrlEn;

        // Fallback to Bundle (EXE) if the specific MSI variant is missing
        if (installer is null)
        {
            // Used when the chosen MSI variant or its download URL is absent; notes are replaced
            // by the bundle's notes for the language, or null if there is no bundle.
            installer = manifest.Bundle?.DownloadUrl;
            notes = isTr ? manifest.Bundle?.NotesUrlTr : manifest.Bundle?.NotesUrlEn;
        }

        // The decision still reports an update even with no installer URL.
        if (installer is null)
            _logger.LogWarning("No installer URL found in manifest for version {LatestVersion} (isTr={IsTr}, is64={Is64})",
                latest, isTr, is64);

        // Example: a patch with FromVersion 1.2.0 yields a URL for installed 1.2.0 or 1.3.0 but
        // null for 1.1.0.
        Uri? patchUrl = ResolvePatchUrl(manifest.Patch, current, isTr);

        return new UpdateDecision(
            HasUpdate: true,
            CurrentVersion: current,
            LatestVersion: latest,
            InstallerUrl: installer,
            ReleaseNotesUrl: notes,
            LicenseUrl: license,
            Title: title,
            ReleaseTimeUtc: manifest.ReleaseTime,
            Description: description,
            PatchUrl: patchUrl);
    }

    /// <summary>
    /// Returns the patch download URL only if the patch is applicable to the current version
    /// (i.e. <paramref name="currentVersion"/> is at least as high as the patch's FromVersion).
    /// Otherwise returns null so the caller knows a full reinstall is required.
    /// </summary>
    private static Uri? ResolvePatchUrl(UpdatePatchPackage? patch, Version currentVersion, bool isTr)
    {
        if (patch is null)
            return null;

        // FromVersion must be reachable from the current installed version
        if (patch.ParsedFromVersion > currentVersion)
            return null;

        return patch.DownloadUrl;
    }
}
