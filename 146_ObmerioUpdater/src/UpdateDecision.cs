/*
 * Immutable outcome of an update check: both versions, a HasUpdate flag, and optional links and
 * metadata.
 */
namespace Obmerio.Updater;

public sealed record UpdateDecision(
    bool HasUpdate,
    Version CurrentVersion,
    Version LatestVersion,
    Uri? InstallerUrl = null,
    Uri? ReleaseNotesUrl = null,
    Uri? LicenseUrl = null,
    string? Title = null,
    DateTimeOffset? ReleaseTimeUtc = null,
    string? Description = null,
    Uri? PatchUrl = null)
{
    public bool IsPatchAvailable => PatchUrl is not null;
}
