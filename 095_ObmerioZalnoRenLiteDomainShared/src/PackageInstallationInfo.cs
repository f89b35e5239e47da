namespace Obmerio.ZalnoRen.Lite.Domain.Shared;

/// <summary>
/// One installed seed or report package: its code, file, install and publish times and the data
/// types it supplied. Stored as JSON by the package installation history.
/// </summary>
public sealed record PackageInstallationInfo(
    string PackageCode,
    string FileName,
    DateTimeOffset InstalledAtUtc,
    DateTimeOffset? PublishedAtUtc,
    IReadOnlyList<string> DataTypes);
