namespace Obmerio.FraudProtection.Http;

/// <summary>
/// Configuration options for the remote Fraud Protection API.
/// </summary>
public sealed class FraudProtectionApiOptions
{
    /// <summary>The base URL of the remote Fraud Protection API.</summary>
    public string BaseUrl { get; set; } = string.Empty;

    /// <summary>The API key used to authenticate requests (optional).</summary>
    public string? ApiKey { get; set; }

    /// <summary>Timeout applied to all requests to the remote API.</summary>
    public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(30);
}
