using Obmerio.Protector.Enums;
using Obmerio.Protector.Models.Utils;

namespace Obmerio.Protector.Wpf;

/// <summary>
/// WPF-specific initialization options (pointed at <see cref="LicenseManager"/>).
/// </summary>
public sealed class ProtectorWpfOptions
{
    /// <summary>
    /// Optional low-level configuration forwarded to <see cref="LicenseManager.Configure(LicenseManagerOptions)"/>.
    /// </summary>
    public LicenseManagerOptions? LicenseManagerOptions { get; set; }

    /// <summary>
    /// When set, <see cref="ProtectorWpfExtensions.InitializeLicenseAsync"/> can load a stream/resource path.
    /// </summary>
    public string? LicenseFilePath { get; set; }

    /// <summary>
    /// Default verification when loading a license file.
    /// </summary>
    public ValidationMode ValidationMode { get; set; } = ValidationMode.Full;
}
