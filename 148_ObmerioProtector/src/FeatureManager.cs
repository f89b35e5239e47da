using Obmerio.Protector.Enums;
using Obmerio.Protector.Models.License;

namespace Obmerio.Protector;

/// <summary>
///     Answers whether the current license grants a feature.
/// </summary>
public static class FeatureManager
{
    /// <summary>
    ///     Feature name that grants every feature.
    /// </summary>
    public const string AllFeatures = "AllFeatures";

    /// <summary>
    ///     True only while the current license is valid and enables the feature (or all features).
    /// </summary>
    public static bool IsFeatureEnabled(string featureName)
    {
        var license = LicenseManager.Current;
        if (license == null || LicenseManager.CurrentLicenseInfo?.ValidityStatus != nameof(LicenseStatus.Valid))
            return false;

        return IsEnabled(license, featureName) || IsEnabled(license, AllFeatures);
    }

    private static bool IsEnabled(BaseLicense license, string featureName) =>
        license.Features.TryGetValue(featureName, out var feature) && feature.IsEnabled;
}
