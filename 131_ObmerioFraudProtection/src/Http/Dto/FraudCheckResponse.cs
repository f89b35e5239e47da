namespace Obmerio.FraudProtection.Http.Dto;

/// <summary>
/// Response from the remote API for a blacklist check.
/// </summary>
public sealed class FraudCheckResponse
{
    /// <summary><c>true</c> when the entry is blacklisted; <c>false</c> when clear.</summary>
    public bool IsBlacklisted { get; set; }
}
