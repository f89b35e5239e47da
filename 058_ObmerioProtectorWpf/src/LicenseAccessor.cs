using Obmerio.Protector.Interfaces;
using Obmerio.Protector.Models.License;

namespace Obmerio.Protector.Wpf;

/// <summary>
/// Service wrapper around the static <see cref="LicenseManager"/> so WPF apps can resolve it via DI.
/// </summary>
internal sealed class LicenseAccessor : ILicenseAccessor
{
    /// <inheritdoc />
    public BaseLicense? Current => LicenseManager.Current;
}
