namespace Obmerio.Protector.Enums;

/// <summary>
///     Outcome of loading and validating a license.
/// </summary>
public enum LicenseStatus
{
    Valid,
    Invalid,
    Expired,
    Revoked
}
