using Obmerio.Protector.Enums;
using Obmerio.Protector.Models.License;

namespace Obmerio.Protector;

/// <summary>
///     Creates the licenses the client issues itself.
/// </summary>
public static class LicenseGenerator
{
    /// <summary>
    ///     A trial bound to this machine, running from now for <paramref name="duration" />.
    /// </summary>
    public static BaseLicense GenerateSimpleTrialLicense(TimeSpan duration)
    {
        var now = DateTime.UtcNow;
        return new License
        {
            LicenseId = Guid.NewGuid().ToString("N"),
            LicenseKey = Guid.NewGuid().ToString("N").ToUpperInvariant(),
            Type = LicenseType.SimpleTrial,
            IssuedOn = now,
            ExpirationDate = now + duration,
            HardwareIdentifier = LicenseManager.HardwareIdentifier.GetHardwareIdentifier()
        };
    }
}
