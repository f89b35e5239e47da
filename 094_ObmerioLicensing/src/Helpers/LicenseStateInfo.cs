/*
 * Holds license and trial state as plain settable properties: issue, last-seen and expiry times,
 * client identity, key, content and trial status.
 */
using System;

namespace Obmerio.Licensing.Helpers;

public class LicenseStateInfo
{
    public DateTime FirstIssuedUtc { get; set; }
    public string? ClientId { get; set; }
    public DateTime LastSeenUtc { get; set; }
    public DateTime? LastOnlineCheckUtc { get; set; }
    public DateTime ExpirationUtc { get; set; }
    public string? LicenseKey { get; set; }
    public string? LicenseContent { get; set; }
    public bool HasTrialBeenIssued { get; set; }
    /// <summary>
    /// Nullable, so it can stay unset while no trial expiry is recorded.
    /// </summary>
    public DateTime? TrialExpirationUtc { get; set; }
}
