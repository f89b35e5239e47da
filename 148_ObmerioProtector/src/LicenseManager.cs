/*
 * Holds the process-wide current license and its status in static state. LoadLicenseAsync reads a
 * file, checks its signature, machine binding and expiry, and in Full mode also asks the server.
 * With setCurrent it replaces Current and CurrentLicenseInfo, restarts the heartbeat timer and
 * raises LicenseLoaded. The heartbeat repeats the server check and lowers the status when the
 * server refuses. Options, client id and system info are read at each load and each request, so
 * they take effect only from the next call that reads them.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Obmerio.Protector.Enums;
using Obmerio.Protector.Interfaces;
using Obmerio.Protector.Models;
using Obmerio.Protector.Models.License;
using Obmerio.Protector.Models.Utils;
using Obmerio.Protector.Utilities;

namespace Obmerio.Protector;

/// <summary>
///     Loads and validates license files, keeps the current license and re-confirms it with the
///     license server on a heartbeat.
/// </summary>
public static class LicenseManager
{
    /// <summary>
    /// One shared client for all validations. A 30-second timeout surfaces as
    /// TaskCanceledException, which is handled as an unreachable server.
    /// </summary>
    private static readonly HttpClient Http = new() { Timeout = TimeSpan.FromSeconds(30) };
    private static LicenseManagerOptions options = new();
    private static Guid clientId;
    private static string? systemInfo;
    private static Timer? heartbeat;
    /// <summary>
    /// Stores the key of the last license the server confirmed and when, in UTC, for the offline
    /// grace check.
    /// </summary>
    private static (string? LicenseKey, DateTime Utc)? lastServerConfirmation;

    public static BaseLicense? Current { get; private set; }

    public static LicenseInfo? CurrentLicenseInfo { get; private set; }

    /// <summary>
    ///     Raised when the current license or its status changes.
    /// </summary>
    public static event EventHandler? LicenseLoaded;

    internal static ILogger Logger { get; private set; } = NullLogger.Instance;

    /// <summary>
    /// Created on first use and stored in the options, so a later Configure call with new options
    /// starts over with that options object's identifier.
    /// </summary>
    internal static IHardwareIdentifier HardwareIdentifier =>
        options.HardwareIdentifier ??= new DefaultHardwareIdentifier();

    public static void Configure(LicenseManagerOptions managerOptions)
    {
        options = managerOptions ?? throw new ArgumentNullException(nameof(managerOptions));
    }

    public static void Configure(Action<LicenseManagerOptions> configure)
    {
        var managerOptions = new LicenseManagerOptions();
        configure(managerOptions);
        Configure(managerOptions);
    }

    public static void SetLogger(ILogger logger) => Logger = logger ?? NullLogger.Instance;

    public static void SetClientId(Guid id) => clientId = id;

    public static void SetSystemInfo(string? info) => systemInfo = info;

    public static async Task<LicenseLoadResult<BaseLicense>> LoadLicenseAsync(
        string licensePath,
        bool setCurrent,
        ValidationMode validationMode = ValidationMode.Full)
    {
        LicenseLoadResult<BaseLicense> result;
        try
        {
            var (license, isSignatureValid) = LicenseUtils.ReadLicenseFile(licensePath);
            // Checks run in this order: signature, then machine binding (only when the license
            // names a hardware identifier), then expiry, then the server in Full mode. Offline and
            // Silent give Valid once the local checks pass.
            var status = !isSignatureValid ? LicenseStatus.Invalid
                : !string.IsNullOrEmpty(license.HardwareIdentifier) &&
                  !HardwareIdentifier.ValidateHardwareIdentifier(license.HardwareIdentifier) ? LicenseStatus.Invalid
                : license.ExpirationDate < DateTime.UtcNow ? LicenseStatus.Expired
                : validationMode == ValidationMode.Full ? await ValidateWithServerAsync(license)
                : LicenseStatus.Valid;
            result = new LicenseLoadResult<BaseLicense>(status, license, null);
        }
        catch (Exception ex)
        {
            Logger.LogWarning(ex, "License file '{Path}' could not be read.", licensePath);
            // Any failure while reading or validating gives Invalid with no license, and the
            // exception is kept in the result.
            result = new LicenseLoadResult<BaseLicense>(LicenseStatus.Invalid, null, ex);
        }

        if (setCurrent)
        {
            // The old timer is stopped before Current changes, so no heartbeat keeps running for a
            // replaced license.
            heartbeat?.Dispose();
            heartbeat = null;
            Current = result.License;
            CurrentLicenseInfo = LicenseInfo.GetFromResult(result);
            // The timer starts only for a Valid license outside Offline mode. Full waits one
            // interval because the server has just confirmed the license, while Silent asks at
            // once.
            if (result.Status == LicenseStatus.Valid && validationMode != ValidationMode.Offline)
            {
                var dueTime = validationMode == ValidationMode.Silent ? TimeSpan.Zero : options.HeartbeatInterval;
                // The callback starts HeartbeatAsync without awaiting it, and the interval repeats
                // until the timer is disposed.
                heartbeat = new Timer(_ => _ = HeartbeatAsync(), null, dueTime, options.HeartbeatInterval);
            }

            // Raised after every load with setCurrent, including failed loads that leave Current
            // null.
            LicenseLoaded?.Invoke(null, EventArgs.Empty);
        }

        return result;
    }

    private static async Task HeartbeatAsync()
    {
        // Takes a snapshot of Current so the whole check works on one license even if another load
        // replaces it meanwhile.
        var license = Current;
        if (license == null) return;

        var status = await ValidateWithServerAsync(license);
        // A late answer about a license that has since been replaced is dropped, so it cannot
        // change the new license's status.
        if (status == LicenseStatus.Valid || !ReferenceEquals(license, Current)) return;

        heartbeat?.Dispose();
        heartbeat = null;
        // Current is kept, but its status becomes the refusal, so FeatureManager stops granting
        // features.
        CurrentLicenseInfo = LicenseInfo.GetFromResult(new LicenseLoadResult<BaseLicense>(status, license, null));
        LicenseLoaded?.Invoke(null, EventArgs.Empty);
    }

    /// <summary>
    ///     Asks the license server to confirm the license. A refusal or an unreadable answer is
    ///     Invalid; when the server cannot be reached, the license stays valid only within the
    ///     offline grace period after its last confirmation.
    /// </summary>
    private static async Task<LicenseStatus> ValidateWithServerAsync(BaseLicense license)
    {
        // Without an endpoint, Full mode and the heartbeat always return Invalid.
        if (string.IsNullOrWhiteSpace(options.ServerBaseEndpoint))
            return LicenseStatus.Invalid;

        try
        {
            // TrimEnd makes a base with or without a trailing slash give the same /validate path.
            // LicenseId is sent as null when the license is not a License.
            using var request = new HttpRequestMessage(HttpMethod.Post, options.ServerBaseEndpoint.TrimEnd('/') + "/validate")
            {
                Content = JsonContent.Create(new
                {
                    (license as License)?.LicenseId,
                    license.LicenseKey,
                    HardwareIdentifier = HardwareIdentifier.GetHardwareIdentifier(),
                    ClientId = clientId,
                    SystemInfo = systemInfo
                })
            };
            // The API key header is sent only when a non-empty key is set.
            if (!string.IsNullOrEmpty(LicenseUtils.Secrets.ApiKey))
                request.Headers.Add("X-Api-Key", LicenseUtils.Secrets.ApiKey);

            using var response = await Http.SendAsync(request);
            // Server errors (5xx) are thrown so that they take the same grace-period path as an
            // unreachable server.
            if ((int)response.StatusCode >= 500)
                throw new HttpRequestException("License server error.", null, response.StatusCode);
            if (!response.IsSuccessStatusCode)
            {
                Logger.LogWarning("License server refused the license ({StatusCode}).", (int)response.StatusCode);
                // 410 Gone means Revoked. Every other unsuccessful status below 500 means Invalid.
                return response.StatusCode == HttpStatusCode.Gone ? LicenseStatus.Revoked : LicenseStatus.Invalid;
            }

            var reply = await response.Content.ReadFromJsonAsync<ServerReply>();
            // Parsing ignores case, so "valid" becomes Valid, while a missing or unknown status
            // becomes Invalid.
            var status = Enum.TryParse<LicenseStatus>(reply?.Status, true, out var s) ? s : LicenseStatus.Invalid;
            // Only a Valid answer renews the confirmation used by the grace period.
            if (status == LicenseStatus.Valid) lastServerConfirmation = (license.LicenseKey, DateTime.UtcNow);
            return status;
        }
        catch (Exception ex) when (ex is JsonException or NotSupportedException)
        {
            Logger.LogWarning(ex, "License server answer could not be read.");
            return LicenseStatus.Invalid;
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            Logger.LogWarning(ex, "License server could not be reached.");
            // For example, with a three-day grace period, a key confirmed two hours ago stays
            // Valid, while a different key or a confirmation four days old gives Invalid.
            return lastServerConfirmation is { } last && last.LicenseKey == license.LicenseKey &&
                   DateTime.UtcNow - last.Utc <= options.OfflineGracePeriod
                ? LicenseStatus.Valid
                : LicenseStatus.Invalid;
        }
    }

    /// <summary>
    /// Only the Status field of the server's JSON reply is read.
    /// </summary>
    private sealed record ServerReply(string? Status);
}
