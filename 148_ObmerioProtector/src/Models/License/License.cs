namespace Obmerio.Protector.Models.License;

/// <summary>
///     A license issued to a user; license files are read into this type.
/// </summary>
public class License : BaseLicense
{
    public string? LicenseId { get; set; }

    public string? UserName { get; set; }
}
