/*
 * Mutable holder for email, name and the current license file.
 */
namespace Obmerio.Licensing.Settings;

public sealed class LicenseSettings
{
    public string? Email { get; set; }
    public string? Name { get; set; }
    public string? CurrentLicenseFile { get; set; }
}
