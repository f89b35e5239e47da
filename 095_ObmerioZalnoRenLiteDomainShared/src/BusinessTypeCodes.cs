namespace Obmerio.ZalnoRen.Lite.Domain.Shared;

/// <summary>
/// Business type codes a database can be set up for; each names a seed package
/// Obmerio.ZalnoRen.Lite.{code}.Data.zdtx.
/// </summary>
public static class BusinessTypeCodes
{
    public const string General = "General";

    public static IReadOnlyList<string> All { get; } = [General];

    public static bool IsValid(string? code) => code is not null && All.Contains(code, StringComparer.Ordinal);
}

/// <summary>
/// Maps the business type codes of older databases onto the current ones.
/// </summary>
public static class LegacyBusinessTypeUpgrade
{
    /// <summary>
    /// The older "Market" type, stored together with a Startup_MarketProductSchema value.
    /// </summary>
    public const string Market = "Market";

    public static string? UpgradeBusinessType(string? businessType, string? productSchema)
        => businessType == Market ? BusinessTypeCodes.General : businessType;

    /// <summary>
    /// True for package codes that only older installation histories hold.
    /// </summary>
    public static bool IsHistoryPackageCode(string? packageCode) => packageCode == Market;
}
