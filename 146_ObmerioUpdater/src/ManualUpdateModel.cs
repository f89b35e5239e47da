/*
 * Bindable state for a manual update view. It holds flags for a pending update, download,
 * installer, license and release notes, plus the update's title, its release time as display text,
 * license acceptance, and the last check text. Every setter uses BindableBase.SetProperty, and
 * nothing here keeps the flags consistent with one another.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.Updater;

public class ManualUpdateModel : BindableBase
{
    private bool hasPendingUpdate;
    public bool HasPendingUpdate
    {
        get => hasPendingUpdate;
        set => SetProperty(ref hasPendingUpdate, value);
    }

    private string? pendingUpdateTitle;
    public string? PendingUpdateTitle
    {
        get => pendingUpdateTitle;
        set => SetProperty(ref pendingUpdateTitle, value);
    }

    private string? pendingUpdateReleaseTimeText;
    /// <summary>
    /// Stored as preformatted text rather than a DateTime, so the caller that sets it chooses the
    /// format.
    /// </summary>
    public string? PendingUpdateReleaseTimeText
    {
        get => pendingUpdateReleaseTimeText;
        set => SetProperty(ref pendingUpdateReleaseTimeText, value);
    }

    private bool isPendingUpdateLicenseAccepted;
    public bool IsPendingUpdateLicenseAccepted
    {
        get => isPendingUpdateLicenseAccepted;
        set => SetProperty(ref isPendingUpdateLicenseAccepted, value);
    }

    private bool hasPendingDownload;
    public bool HasPendingDownload
    {
        get => hasPendingDownload;
        set => SetProperty(ref hasPendingDownload, value);
    }

    private bool hasDownloadedInstaller;
    public bool HasDownloadedInstaller
    {
        get => hasDownloadedInstaller;
        set => SetProperty(ref hasDownloadedInstaller, value);
    }

    private bool hasPendingLicense;
    public bool HasPendingLicense
    {
        get => hasPendingLicense;
        set => SetProperty(ref hasPendingLicense, value);
    }

    private bool hasPendingReleaseNotes;
    public bool HasPendingReleaseNotes
    {
        get => hasPendingReleaseNotes;
        set => SetProperty(ref hasPendingReleaseNotes, value);
    }

    /// <summary>
    /// Starts as an empty string rather than null, unlike the other text properties, so bindings
    /// always receive a string.
    /// </summary>
    private string lastUpdateCheckText = string.Empty;
    public string LastUpdateCheckText
    {
        get => lastUpdateCheckText;
        set => SetProperty(ref lastUpdateCheckText, value);
    }
}
