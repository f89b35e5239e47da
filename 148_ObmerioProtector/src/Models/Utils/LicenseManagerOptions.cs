using Obmerio.Protector.Interfaces;

namespace Obmerio.Protector.Models.Utils;

/// <summary>
///     Settings of <see cref="LicenseManager" />.
/// </summary>
public class LicenseManagerOptions
{
    /// <summary>
    ///     Base address of the license server API; without it no license passes a server check.
    /// </summary>
    public string? ServerBaseEndpoint { get; set; }

    /// <summary>
    ///     Null uses <see cref="Utilities.DefaultHardwareIdentifier" />.
    /// </summary>
    public IHardwareIdentifier? HardwareIdentifier { get; set; }

    /// <summary>
    ///     How often the current license is re-confirmed with the server.
    /// </summary>
    public TimeSpan HeartbeatInterval { get; set; } = TimeSpan.FromMinutes(30);

    /// <summary>
    ///     How long after the last server confirmation the license stays valid while the server
    ///     cannot be reached.
    /// </summary>
    public TimeSpan OfflineGracePeriod { get; set; } = TimeSpan.FromDays(7);
}
