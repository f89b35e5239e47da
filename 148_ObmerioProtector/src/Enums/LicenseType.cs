namespace Obmerio.Protector.Enums;

/// <summary>
///     Kind of license; <see cref="SimpleTrial" /> is the trial the client generates itself.
/// </summary>
public enum LicenseType
{
    Trial,
    Standard,
    Subscription,
    Concurrent,
    Floating,
    NodeLocked,
    SimpleTrial
}
