namespace Obmerio.Protector.Models.Utils;

/// <summary>
///     Represents the sensitive cryptographic and API key components required for license handling.
/// </summary>
public class LicensingSecrets
{
    /// <summary>
    ///     Gets the encoded dongle private key.
    /// </summary>
    public string PrivateKey { get; init; } = string.Empty;

    /// <summary>
    ///     Gets the encoded dongle public key.
    /// </summary>
    public string PublicKey { get; init; } = string.Empty;

    /// <summary>
    ///     Gets the API key used when communicating with the license API.
    /// </summary>
    public string ApiKey { get; init; } = string.Empty;
}
