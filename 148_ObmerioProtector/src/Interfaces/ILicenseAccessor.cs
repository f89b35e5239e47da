using Obmerio.Protector.Models.License;

namespace Obmerio.Protector.Interfaces;

/// <summary>
///     Gives container users the license currently loaded by <see cref="LicenseManager" />.
/// </summary>
public interface ILicenseAccessor
{
    BaseLicense? Current { get; }
}
