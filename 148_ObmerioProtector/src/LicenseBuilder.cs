/*
 * Sets fields of a license in place and writes it out as the text produced by
 * LicenseUtils.WriteLicenseFile.
 */
using Obmerio.Protector.Models;
using Obmerio.Protector.Models.License;

namespace Obmerio.Protector;

/// <summary>
///     Fills in a license and writes it as a signed license file.
/// </summary>
public static class LicenseBuilder
{
    /// <summary>
    /// Returns the same instance it changed, so calls can be nested.
    /// </summary>
    public static BaseLicense WithIssuer(BaseLicense license, string issuer)
    {
        license.Issuer = issuer;
        return license;
    }

    public static BaseLicense WithFeature(BaseLicense license, string featureName, Feature feature)
    {
        // Assigning by key replaces any feature that already has that name.
        license.Features[featureName] = feature;
        return license;
    }

    public static void SaveLicense(BaseLicense license, string licensePath)
    {
        // The full path is taken first so that a bare file name still resolves to the working
        // directory.
        var directory = Path.GetDirectoryName(Path.GetFullPath(licensePath));
        if (!string.IsNullOrEmpty(directory)) Directory.CreateDirectory(directory);
        // Overwrites any existing file at licensePath.
        File.WriteAllText(licensePath, LicenseUtils.WriteLicenseFile(license));
    }
}
