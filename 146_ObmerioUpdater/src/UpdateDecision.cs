namespace Obmerio.Updater;

public sealed record UpdateDecision(
    bool HasUpdate,
    Version CurrentVersion,
    Version LatestVersion,
    Uri? InstallerUrl,
    Uri? ReleaseNotesUrl,
    Uri? LicenseUrl,
    string? Title,
    DateTimeOffset? ReleaseTimeUtc,
    string? Description,
    Uri? PatchUrl = null)
{
    public bool IsPatchAvailable => PatchUrl is not null;
}
