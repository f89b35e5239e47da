using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Logging;
using Obmerio.Protector.Models.License;
using Obmerio.Protector.Models.Utils;

namespace Obmerio.Protector;

/// <summary>
///     Licensing secrets and the license file format: {"License":{...},"Signature":"..."}, the
///     signature being ECDSA P-256/SHA-256 over the exact text of the License object.
/// </summary>
public static class LicenseUtils
{
    private static readonly JsonSerializerOptions JsonOptions = new()
    {
        Converters = { new JsonStringEnumConverter() }
    };

    /// <summary>
    ///     Keys used to sign and verify license files and to call the license API.
    /// </summary>
    internal static LicensingSecrets Secrets { get; } = new();

    /// <summary>
    ///     Looks up the licensing secret resource of <paramref name="assembly" />. The resource is
    ///     encrypted with <paramref name="secretKey" />; it is not decoded in this build, so
    ///     <see cref="Secrets" /> stays empty and no license signature can be made or verified.
    /// </summary>
    public static void LoadLicensingSecret(string secretKey, string secretResourceName, Assembly assembly)
    {
        using var stream = assembly?.GetManifestResourceStream(secretResourceName);
        LicenseManager.Logger.LogWarning(
            stream == null
                ? "Licensing secret resource '{Resource}' was not found."
                : "Licensing secret resource '{Resource}' is not decoded in this build.",
            secretResourceName);
    }

    internal static string WriteLicenseFile(BaseLicense license)
    {
        var licenseJson = JsonSerializer.Serialize(license, license.GetType(), JsonOptions);
        var signature = Sign(Encoding.UTF8.GetBytes(licenseJson));
        return $"{{\"License\":{licenseJson},\"Signature\":{JsonSerializer.Serialize(signature)}}}";
    }

    /// <summary>
    ///     Reads a license file; the flag tells whether its signature verifies.
    /// </summary>
    internal static (License License, bool IsSignatureValid) ReadLicenseFile(string licensePath)
    {
        using var document = JsonDocument.Parse(File.ReadAllBytes(licensePath));
        var licenseElement = document.RootElement.GetProperty("License");
        var license = licenseElement.Deserialize<License>(JsonOptions)
                      ?? throw new JsonException("The license file holds no license.");
        var signature = document.RootElement.TryGetProperty("Signature", out var s) ? s.GetString() : null;
        return (license, Verify(Encoding.UTF8.GetBytes(licenseElement.GetRawText()), signature));
    }

    private static string Sign(byte[] data)
    {
        if (string.IsNullOrEmpty(Secrets.PrivateKey)) return string.Empty;

        using var ecdsa = ECDsa.Create();
        ecdsa.ImportPkcs8PrivateKey(Convert.FromBase64String(Secrets.PrivateKey), out _);
        return Convert.ToBase64String(ecdsa.SignData(data, HashAlgorithmName.SHA256));
    }

    private static bool Verify(byte[] data, string? signature)
    {
        if (string.IsNullOrEmpty(Secrets.PublicKey) || string.IsNullOrEmpty(signature)) return false;

        try
        {
            using var ecdsa = ECDsa.Create();
            ecdsa.ImportSubjectPublicKeyInfo(Convert.FromBase64String(Secrets.PublicKey), out _);
            return ecdsa.VerifyData(data, Convert.FromBase64String(signature), HashAlgorithmName.SHA256);
        }
        catch (Exception ex) when (ex is FormatException or CryptographicException)
        {
            return false;
        }
    }
}
