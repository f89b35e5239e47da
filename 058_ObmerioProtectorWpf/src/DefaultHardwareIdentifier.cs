using Obmerio.Protector.Interfaces;
using Obmerio.Protector.Wpf.Utilities;

namespace Obmerio.Protector.Wpf;

/// <summary>
/// Uses the Windows hardware identifier implementation when running on Windows (WPF).
/// </summary>
public class DefaultHardwareIdentifier : IHardwareIdentifier
{
    /// <summary>
    /// Shared by every instance; the identifier itself is cached process-wide by
    /// WindowsHardwareIdentifier, so extra instances add no cost.
    /// </summary>
    private static readonly WindowsHardwareIdentifier Inner = new();

    /// <inheritdoc />
    public string GetHardwareIdentifier() => Inner.GetHardwareIdentifier();

    /// <inheritdoc />
    public bool ValidateHardwareIdentifier(string hardwareIdentifier) =>
        Inner.ValidateHardwareIdentifier(hardwareIdentifier);
}
