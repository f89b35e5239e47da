/*
 * Backs the manual update page, where the user can check for, download and install an update and
 * read its release notes and license. The check, download and install commands call
 * UpdaterUtils.CheckForUpdatesAsync with a trigger naming the action and then rebuild the model's
 * flags. The license command fetches and confirms the license before refreshing. Settings are
 * reread from the manager on every call rather than cached.
 */
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.Helpers;
using Obmerio.Wpf.Abstractions.Services;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Helpers;

namespace Obmerio.Updater.Wpf.ViewModels;

public class ManualUpdateViewModel : SimpleViewModel<ManualUpdateModel>, ISettingsViewModel
{
    public IAsyncCommand DownloadPendingUpdate { get; }
    public IAsyncCommand InstallPendingUpdate { get; }
    public IAsyncCommand ShowPendingLicense { get; }
    public IAsyncCommand ShowPendingReleaseNotes { get; }
    public IAsyncCommand CheckForUpdatesNow { get; }

    public ManualUpdateViewModel()
    {
        this.Model = new ManualUpdateModel();
        this.TitleResourceKey = "Update";
        this.SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Custom,
            Height = 280,
            Width = 760
        };

        InstallPendingUpdate = new AsyncCommand(OnInstallPendingUpdate);
        DownloadPendingUpdate = new AsyncCommand(OnDownloadPendingUpdate);
        CheckForUpdatesNow = new AsyncCommand(OnCheckForUpdatesNow);
        ShowPendingReleaseNotes = new AsyncCommand(OnShowPendingReleaseNotes);
        ShowPendingLicense = new AsyncCommand(OnShowPendingLicense);
    }

    public void LoadFromSettings()
    {
        AutoUpdateSettings settings = this.userSettingsManager.GetObject(nameof(AutoUpdateSettings), new AutoUpdateSettings());

        // HasDownloadedInstaller always mirrors HasPendingUpdate, so both mean an installer file
        // exists at the recorded path.
        this.Model.HasPendingUpdate = HasPendingUpdateCore();
        this.Model.HasDownloadedInstaller = this.Model.HasPendingUpdate;
        this.Model.HasPendingDownload = !string.IsNullOrWhiteSpace(settings?.PendingVersion);
        this.Model.HasPendingReleaseNotes = !string.IsNullOrWhiteSpace(settings?.PendingReleaseNotesUrl);
        this.Model.HasPendingLicense = !string.IsNullOrWhiteSpace(settings?.PendingLicenseUrl);
        this.Model.PendingUpdateReleaseTimeText = GetPendingUpdateReleaseTimeText();
        this.Model.PendingUpdateTitle = settings?.PendingTitle;
        // Unlike RefreshPendingUpdateFlags, loading always clears the license acceptance, so the
        // license must be accepted again after each load.
        this.Model.IsPendingUpdateLicenseAccepted = false;
        this.Model.LastUpdateCheckText = GetLastUpdateCheckText();
    }

    /// <summary>
    /// Returns true only when an installer path is recorded and the file is still on disk, so a
    /// deleted installer counts as no pending update.
    /// </summary>
    private bool HasPendingUpdateCore()
    {
        AutoUpdateSettings settings = this.userSettingsManager.GetObject(nameof(AutoUpdateSettings), new AutoUpdateSettings());
        string _path = settings?.PendingInstallerPath;
        return string.IsNullOrWhiteSpace (_path) ? false : File.Exists(_path);
    }

    /// <summary>
    /// Rebuilds the flags from the settings as they stand after a command. License acceptance
    /// survives only while a pending download version is recorded.
    /// </summary>
    private void RefreshPendingUpdateFlags()
    {
        AutoUpdateSettings settings = this.userSettingsManager.GetObject(nameof(AutoUpdateSettings), new AutoUpdateSettings());
        this.Model.HasPendingUpdate = this.HasPendingUpdateCore();
        this.Model.HasDownloadedInstaller = this.Model.HasPendingUpdate;
        this.Model.HasPendingDownload = !string.IsNullOrWhiteSpace(settings?.PendingVersion);
        this.Model.HasPendingReleaseNotes = !string.IsNullOrWhiteSpace(settings?.PendingReleaseNotesUrl);
        this.Model.HasPendingLicense = !string.IsNullOrWhiteSpace(settings?.PendingLicenseUrl);
        this.Model.PendingUpdateReleaseTimeText = this.GetPendingUpdateReleaseTimeText();
        this.Model.PendingUpdateTitle = settings?.PendingTitle;
        if (!this.Model.HasPendingDownload)
            this.Model.IsPendingUpdateLicenseAccepted = false;
    }

    private async Task OnDownloadPendingUpdate()
    {
        // The trigger tells the shared update routine which user action started it; the flags are
        // refreshed once the call has completed.
        await UpdaterUtils.CheckForUpdatesAsync(this.L, UpdaterUtils.UpdateCheckTrigger.UserDownload);
        this.RefreshPendingUpdateFlags();
    }

    private string? GetPendingUpdateReleaseTimeText()
    {
        AutoUpdateSettings settings = this.userSettingsManager.GetObject(nameof(AutoUpdateSettings), new AutoUpdateSettings());
        // An unset release time is DateTime's default and yields null. Otherwise the time is shown
        // in local time using the culture's short date and time pattern.
        DateTime utc = settings?.PendingReleaseTimeUtc ?? default;
        if (utc == default)
            return null;
        return utc.ToLocalTime().ToString("g");
    }

    private async Task OnInstallPendingUpdate()
    {
        await UpdaterUtils.CheckForUpdatesAsync(this.L, UpdaterUtils.UpdateCheckTrigger.UserInstall);
        this.RefreshPendingUpdateFlags();
    }

    private String GetLastUpdateCheckText()
    {
        AutoUpdateSettings settings = this.userSettingsManager.GetObject(nameof(AutoUpdateSettings), new AutoUpdateSettings());
        DateTime utc = settings.LastCheckedUtc;
        // A check never recorded shows the localized "Never" text, falling back to the English
        // word when there is no localizer or entry.
        if (utc == default)
            return this.L?["AutoUpdate_LastChecked_Never"] ?? "Never";

        return utc.ToLocalTime().ToString("g");
    }

    private async Task OnCheckForUpdatesNow()
    {
        await UpdaterUtils.CheckForUpdatesAsync(this.L, UpdaterUtils.UpdateCheckTrigger.UserCheckNow);
        // Only this command refreshes the last-check text; the download and install commands leave
        // it unchanged.
        this.Model.LastUpdateCheckText = GetLastUpdateCheckText();
        this.RefreshPendingUpdateFlags();
    }

    private async Task OnShowPendingReleaseNotes()
    {
        string url = this.userSettingsManager.GetObject(nameof(AutoUpdateSettings), new AutoUpdateSettings())?.PendingReleaseNotesUrl;
        IHtmlViewerService htmlViewer = HostManager.GetRequiredService<IHtmlViewerService>();
        htmlViewer.Show(url);
        // The viewer call is synchronous, and awaiting a completed task only fits the method to
        // AsyncCommand.
        await Task.CompletedTask;
    }

    private async Task OnShowPendingLicense()
    {
        string url = this.userSettingsManager.GetObject(nameof(AutoUpdateSettings), new AutoUpdateSettings())?.PendingLicenseUrl;
        // A blank or relative URL ends the command silently, with no download and no change to the
        // acceptance flag.
        if (string.IsNullOrWhiteSpace(url) || !Uri.TryCreate(url, UriKind.Absolute, out Uri uri))
            return;

        HttpClient httpClient = HostManager.GetRequiredService<HttpClient>();
        // The license is fetched with the host's HttpClient and passed as raw bytes to an RTF
        // confirmation dialog with no owner window.
        byte[] licenseBytes = await httpClient.GetByteArrayAsync(uri);

        bool accepted = Msg.ConfirmRtfLicense(
            this.L?["License"] ?? "License",
            licenseBytes,
            owner: null);

        this.Model.IsPendingUpdateLicenseAccepted = accepted;
        // The refresh right after storing the answer clears it again if no pending download
        // version is recorded.
        this.RefreshPendingUpdateFlags();
    }

    public void SaveSettings()
    {
        // No persistent settings to save.
    }
}
