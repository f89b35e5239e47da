namespace Obmerio.Protector.Enums;

/// <summary>
///     How far a license is checked when it is loaded.
/// </summary>
public enum ValidationMode
{
    /// <summary>
    ///     Signature, machine binding and expiration, then the license server must confirm it.
    /// </summary>
    Full,

    /// <summary>
    ///     Signature, machine binding and expiration only; the server is not asked.
    /// </summary>
    Offline,

    /// <summary>
    ///     The offline checks decide now; the server is asked at once in the background by the
    ///     heartbeat, and a refusal there withdraws the current license.
    /// </summary>
    Silent
}
