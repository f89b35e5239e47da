namespace Obmerio.Protector.Interfaces;

/// <summary>
///     Supplies the fingerprint a node-locked license is bound to.
/// </summary>
public interface IHardwareIdentifier
{
    string GetHardwareIdentifier();

    bool ValidateHardwareIdentifier(string hardwareIdentifier);
}
