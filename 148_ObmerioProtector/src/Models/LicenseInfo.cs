using Obmerio.Protector.Models.License;
using Obmerio.Protector.Models.Utils;

namespace Obmerio.Protector.Models;

/// <summary>
///     Display data of a license and the status it was loaded with.
/// </summary>
public class LicenseInfo
{
    public string? LicenseKey { get; set; }

    public string? LicensedTo { get; set; }

    public string? LicenseType { get; internal set; }

    public DateTime? ExpirationDate { get; internal set; }

    public DateTime IssuedOn { get; internal set; }

    /// <summary>
    ///     The <see cref="Enums.LicenseStatus" /> name, e.g. "Valid".
    /// </summary>
    public string? ValidityStatus { get; internal set; }

    public static LicenseInfo GetFromResult(LicenseLoadResult<BaseLicense> result)
    {
        var license = result.License;
        return new LicenseInfo
        {
            LicenseKey = license?.LicenseKey,
            LicensedTo = (license as License.License)?.UserName,
            LicenseType = license?.Type.ToString() ?? "invalid",
            ExpirationDate = license?.ExpirationDate,
            IssuedOn = license?.IssuedOn ?? DateTime.MinValue,
            ValidityStatus = result.Status.ToString()
        };
    }
}
