/*
 * Holds update preferences, the last check time, and the Pending-prefixed details of one update as
 * plain settable properties.
 */
namespace Obmerio.Updater;

public sealed class AutoUpdateSettings
{
    public bool AutoDownload { get; set; }

    public bool AskBeforeDownload { get; set; } = true;

    public bool AutoInstall { get; set; }

    public bool AskBeforeInstall { get; set; } = true;

    /// <summary>
    /// Period is free text. Nothing in this class validates it beyond the "OnStartup" default.
    /// </summary>
    public string Period { get; set; } = "OnStartup";

    public int WeekDay { get; set; }

    /// <summary>
    /// Stays DateTime.MinValue until it is assigned.
    /// </summary>
    public DateTime LastCheckedUtc { get; set; }

    public string? PendingInstallerPath { get; set; }

    public string? PendingVersion { get; set; }

    public string? PendingReleaseNotesUrl { get; set; }

    public string? PendingLicenseUrl { get; set; }

    public string? PendingLicenseRtfPath { get; set; }

    public string? PendingReleaseNotesHtmlPath { get; set; }

    public DateTime PendingReleaseTimeUtc { get; set; }

    public string? PendingTitle { get; set; }

    public string? PendingDescription { get; set; }
}
