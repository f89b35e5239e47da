/*
 * Loads the license file named in the WPF options through LicenseManager, logs the attempt and
 * whether the status came back Valid, and hands the load result to the caller.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Obmerio.Protector.Models.License;
using Obmerio.Protector.Models.Utils;

namespace Obmerio.Protector.Wpf;

/// <summary>
/// Startup helpers used by WPF consumers.
/// </summary>
public static class ProtectorWpfExtensions
{
    /// <summary>
    /// Loads the license at <paramref name="options"/>.<see cref="ProtectorWpfOptions.LicenseFilePath"/>.
    /// </summary>
    /// <param name="options">WPF options.</param>
    /// <param name="logger">Optional logger.</param>
    public static async Task<LicenseLoadResult<BaseLicense>?> InitializeLicenseAsync(
        ProtectorWpfOptions options,
        ILogger? logger = null)
    {
        // A blank or missing path skips loading entirely and returns null instead of a result, so
        // callers must handle null.
        if (string.IsNullOrWhiteSpace(options.LicenseFilePath))
            return null;

        logger ??= NullLogger.Instance;
        logger.LogInformation("Loading license from '{Path}'.", options.LicenseFilePath);

        // The validation mode comes from the options and is Full unless the caller changed it.
        var result = await LicenseManager.LoadLicenseAsync(
            options.LicenseFilePath,
            true,
            options.ValidationMode);

        // A status other than Valid is only logged as a warning; the result is still returned and
        // nothing is thrown.
        if (result.Status == Enums.LicenseStatus.Valid)
        {
            logger.LogInformation("License loaded successfully.");
        }
        else
        {
            logger.LogWarning(
                "License loaded with status={Status}.",
                result.Status);
        }

        return result;
    }
}
