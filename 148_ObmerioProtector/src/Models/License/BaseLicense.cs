using Obmerio.Protector.Enums;

namespace Obmerio.Protector.Models.License;

/// <summary>
///     Common license data stored in a license file.
/// </summary>
public class BaseLicense
{
    public string? LicenseKey { get; set; }

    public LicenseType Type { get; set; }

    public string? Issuer { get; set; }

    public DateTime IssuedOn { get; set; }

    /// <summary>
    ///     Null means the license never expires.
    /// </summary>
    public DateTime? ExpirationDate { get; set; }

    /// <summary>
    ///     When set, the license is valid only on the machine with this hardware identifier.
    /// </summary>
    public string? HardwareIdentifier { get; set; }

    public Dictionary<string, Feature> Features { get; set; } = new(StringComparer.OrdinalIgnoreCase);
}
