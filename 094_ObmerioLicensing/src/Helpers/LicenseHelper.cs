/*
 * Decides at startup whether the application may run, and keeps a record of license and trial
 * state in three per-user stores: a registry value, an isolated-storage file and an encrypted file
 * in the app's local folder. A trial therefore survives the loss of any one store. The
 * LicenseCheck overload that takes an assembly loads the signing secret and saves the assembly,
 * resource name and key in static fields. The other overload and the *CurrentContext methods read
 * those fields, so that overload must run first. Each check reads the three states, picks or
 * generates a license file, validates it through LicenseManager and, on success, writes one merged
 * state back to every store.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Win32;
using Obmerio.Core.Common;
using Obmerio.Licensing.Settings;
using Obmerio.Protector;
using Obmerio.Protector.Enums;
using Obmerio.Protector.Utilities;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Windows;

namespace Obmerio.Licensing.Helpers
{
    /// <summary>
    /// Every member is static and shares the three fields below, so the most recent LicenseCheck
    /// call that passed an assembly sets the context for all later calls.
    /// </summary>
    public static class LicenseHelper
    {
        /// <summary>
        /// Together with the extension below this gives the default file name license.llx, placed
        /// in IAppInfo.LocalPath.
        /// </summary>
        private const string LicenseFileName = "license";
        private const string CurrentLicenseExtension = ".llx";
        /// <summary>
        /// These stay null until the assembly-taking LicenseCheck runs; while they are null the
        /// *CurrentContext methods return false or null, and ClearLicenseFileFromStates does
        /// nothing.
        /// </summary>
        private static Assembly? currentAssembly;
        private static string? currentSecretResourceName;
        private static string? currentSecretKey;

        /// <summary>
        /// Falls back to NullLogger when there is no host or no ILoggerFactory, so callers can log
        /// without null checks, even before the host is built.
        /// </summary>
        private static ILogger GetLogger()
        {
            if (!HostManager.IsHostSet())
                return NullLogger.Instance;

            if (!HostManager.TryGetService<ILoggerFactory>(out var loggerFactory))
                return NullLogger.Instance;

            return loggerFactory.CreateLogger(typeof(LicenseHelper).FullName!);
        }

        /// <summary>
        /// License has an internal setter, so only code in this assembly can attach the loaded
        /// license.
        /// </summary>
        public sealed class LicenseCheckResult
        {
            public bool IsValid { get; set; }
            public bool CanCreateTrial { get; set; }
            public string? ErrorMessage { get; set; }
            public Obmerio.Protector.Models.License.BaseLicense? License { get; internal set; }
        }

        /// <summary>
        /// Loads secret from assembly resource and validates the license.
        /// </summary>
        public static async Task<Obmerio.Protector.Models.Utils.LicenseLoadResult<Obmerio.Protector.Models.License.BaseLicense>?> LicenseCheck(
            Assembly assembly,
            string secretResourceName,
            string secretKey,
            ValidationMode validationMode = ValidationMode.Full,
            bool terminateOnFailure = true)
        {
            // Stored before anything else so the second overload, which has no parameters for
            // them, can read them.
            currentAssembly = assembly;
            currentSecretResourceName = secretResourceName;
            currentSecretKey = secretKey;

            // The secret is loaded before delegating, so the validation in the second overload
            // runs with it already in place.
            LicenseUtils.LoadLicensingSecret(
                secretKey: secretKey,
                secretResourceName: secretResourceName,
                assembly: assembly);

            return await LicenseCheck(validationMode, terminateOnFailure);
        }

        /// <summary>
        /// Relies on the context stored by the first overload. The stores are read with the app
        /// name and secret from the static fields, so call that overload first.
        /// </summary>
        public static async Task<Obmerio.Protector.Models.Utils.LicenseLoadResult<Obmerio.Protector.Models.License.BaseLicense>?> LicenseCheck(
            ValidationMode validationMode,
            bool terminateOnFailure = true)
        {
            var messageService = HostManager.GetRequiredService<IMessageService>();
            var translation = HostManager.GetRequiredService<ITranslationSource>();
            var appInfo = HostManager.GetRequiredService<IAppInfo>();
            var licenseDir = appInfo.LocalPath;

            // Creating the folder up front keeps the later Directory.GetFiles and file writes from
            // failing on a first run.
            Directory.CreateDirectory(licenseDir);

            var defaultLicensePath = Path.Combine(licenseDir, $"{LicenseFileName}{CurrentLicenseExtension}");
            // A license file the user chose in settings wins over the default path, but only if
            // that file still exists.
            var selectedLicensePath = ResolveCurrentLicenseFile(defaultLicensePath);

            var appName = currentAssembly?.GetName().Name;

            var registryState = ReadRegistryState(appName!);
            var isolatedState = ReadIsolatedState(currentSecretKey!);
            var localState = ReadLocalState(licenseDir, currentSecretKey!);
            // Besides the stored flags, a trial is counted as issued when any store's saved
            // license text looks like a simple trial.
            var trialStates = GetTrialStates(registryState, isolatedState, localState);

            var result = await LoadLicenseAsync(selectedLicensePath, true, validationMode);
            var isSimpleTrialLoaded = result?.License?.Type == LicenseType.SimpleTrial;
            var hasTrialStatesBeenIssued = registryState?.HasTrialBeenIssued == true
                || isolatedState?.HasTrialBeenIssued == true
                || localState?.HasTrialBeenIssued == true
                || trialStates.Count > 0;

            // Only a missing license or a simple trial enters this block, so a loaded paid license
            // is never replaced by a trial.
            if (result == null || isSimpleTrialLoaded)
            {
                // Fresh install: no license file and no state in any store, so a full
                // default-length trial is written and loaded.
                if (!hasTrialStatesBeenIssued && registryState == null && isolatedState == null && localState == null && result == null)
                {
                    GenerateSimpleTrial(selectedLicensePath);
                    result = await LoadLicenseAsync(selectedLicensePath, true, validationMode);
                    GetLogger().LogInformation("License: {Message}", translation["License_TrialGenerated"]);
                }
                else if (result == null || registryState == null || localState == null || isolatedState == null)
                {
                    // The earliest trial expiration across the stores wins. If the registry says
                    // 4.5 days from now and the local file says 10, a 4.5-day trial is written.
                    var earliestTrialExpirationUtc = GetEarliestTrialExpiration(registryState, isolatedState, localState);
                    double trialDaysRemaining;
                    
                    if (earliestTrialExpirationUtc.HasValue)
                    {
                        trialDaysRemaining = (earliestTrialExpirationUtc.Value - DateTime.UtcNow).TotalDays;
                    }
                    else if (trialStates.Count > 0)
                    {
                        // No stored trial expiration exists, but some store holds trial-like
                        // license text, so that state's ExpirationUtc gives the remainder.
                        trialDaysRemaining = GetShortestRemainingDays(trialStates);
                    }
                    else if (hasTrialStatesBeenIssued)
                    {
                        // Issued with no date to measure from means nothing is left.
                        trialDaysRemaining = 0;
                    }
                    else
                    {
                        // Both -1 and 0 fall through to the zero-length branch below when no file
                        // loaded.
                        trialDaysRemaining = -1;
                    }

                    if (trialDaysRemaining > 0)
                    {
                        // The regenerated trial carries only the remaining time, so deleting the
                        // file does not reset the trial to a full length.
                        GenerateSimpleTrial(selectedLicensePath, TimeSpan.FromDays(trialDaysRemaining));
                        result = await LoadLicenseAsync(selectedLicensePath, true, validationMode);
                        GetLogger().LogInformation("License: {Message} (remaining: {Days:F1} days)", translation["License_TrialGenerated"], trialDaysRemaining);
                    }
                    else if (result == null)
                    {
                        GenerateSimpleTrial(selectedLicensePath, TimeSpan.Zero);
                        result = await LoadLicenseAsync(selectedLicensePath, true, validationMode);
                    }
                }
            }

            // Each failed check throws with a translated message; the catch turns it into an
            // Invalid result.
            try
            {
                // The order matters: a null result and a missing license are tested before Status,
                // because the status checks need a loaded license.
                if (result == null)
                    throw new Exception(translation["License_FailedToGenerate"]);

                if (result.License == null)
                    throw new Exception(translation["License_FailedToLoad"]);

                if (result.Status == LicenseStatus.Expired)
                    throw new Exception(translation["License_Expired"]);

                if (result.Status == LicenseStatus.Revoked)
                    throw new Exception(translation["License_Revoked"]);

                if (result.Status == LicenseStatus.Invalid)
                    throw new Exception(translation["License_Invalid"]);

                var isValidatedSimpleTrial = result.License.Type == LicenseType.SimpleTrial;
                // These are recomputed from the states read at the start; the stores have not been
                // written yet.
                var currentTrialExpirationUtc = GetEarliestTrialExpiration(registryState, isolatedState, localState);
                var hasTrialBeenIssued = registryState?.HasTrialBeenIssued == true || isolatedState?.HasTrialBeenIssued == true || localState?.HasTrialBeenIssued == true || trialStates.Count > 0;
                // For FirstIssuedUtc and ClientId the first store that has a value wins, in the
                // order registry, isolated, local. A new GUID in "N" form (32 hex digits) is used
                // only when none has one, so the client id stays stable while any store survives.
                var nextState = new LicenseStateInfo
                {
                    FirstIssuedUtc = registryState?.FirstIssuedUtc
                        ?? isolatedState?.FirstIssuedUtc
                        ?? localState?.FirstIssuedUtc
                        ?? DateTime.UtcNow,
                    ClientId = registryState?.ClientId
                        ?? isolatedState?.ClientId
                        ?? localState?.ClientId
                        ?? Guid.NewGuid().ToString("N"),
                    LastSeenUtc = DateTime.UtcNow,
                    LastOnlineCheckUtc = DateTime.UtcNow,
                    ExpirationUtc = result.License.ExpirationDate ?? DateTime.MaxValue,
                    LicenseKey = result.License.LicenseKey,
                    LicenseContent = File.Exists(selectedLicensePath) ? File.ReadAllText(selectedLicensePath) : string.Empty,
                    HasTrialBeenIssued = isValidatedSimpleTrial || hasTrialBeenIssued,
                    TrialExpirationUtc = isValidatedSimpleTrial
                        ? (result.License.ExpirationDate ?? currentTrialExpirationUtc)
                        : currentTrialExpirationUtc
                };

                // Each save swallows its own errors, so a store that cannot be written does not
                // stop the other two.
                SaveRegistryState(appName!, nextState);
                SaveLocalState(licenseDir, currentSecretKey!, nextState);
                SaveIsolatedState(currentSecretKey!, nextState);
            }
            catch (Exception ex)
            {
                GetLogger().LogError(ex, "License check failed: {Message}", ex.Message);

                // The error dialog's callback ends the process with exit code 0 once the user
                // dismisses it.
                if (terminateOnFailure)
                {
                    messageService.Error(
                        translation["License_ErrorTitle"],
                        ex.Message,
                        (s, e) => Environment.Exit(0),
                        ex);
                }

                // Callers that pass terminateOnFailure false get Invalid together with whatever
                // license loaded and the exception.
                return new Obmerio.Protector.Models.Utils.LicenseLoadResult<Obmerio.Protector.Models.License.BaseLicense>(Obmerio.Protector.Enums.LicenseStatus.Invalid, result?.License, ex);
            }

            GetLogger().LogInformation(
                "License: {Message} | Type: {LicenseType} | Key: {LicenseKey} | Expires: {ExpirationDate}",
                translation["License_LoadedSuccessfully"],
                result?.License?.Type,
                result?.License?.LicenseKey,
                result?.License?.ExpirationDate?.ToString("yyyy-MM-dd") ?? "Never");

            return result;
        }

        public static bool CanCreateTrialFromCurrentContext()
        {
            // Without a context there is no secret to decrypt the stores with, so no trial is
            // offered.
            if (currentAssembly == null || string.IsNullOrWhiteSpace(currentSecretKey))
                return false;

            return CanCreateTrial(currentAssembly, currentSecretKey);
        }

        public static string? GetClientIdFromIsolatedStateCurrentContext()
        {
            if (string.IsNullOrWhiteSpace(currentSecretKey))
                return null;

            // Only the isolated store is consulted for the client id.
            return ReadIsolatedState(currentSecretKey)?.ClientId;
        }

        /// <summary>
        /// Writes the trial to the default path even when a custom file is selected, then points
        /// the settings at it so ResolveCurrentLicenseFile picks it next time. The stores are not
        /// written here; the next LicenseCheck does that.
        /// </summary>
        public static async Task<bool> CreateTrialFromCurrentContextAsync()
        {
            if (currentAssembly == null || string.IsNullOrWhiteSpace(currentSecretResourceName) || string.IsNullOrWhiteSpace(currentSecretKey))
                return false;

            var appInfo = HostManager.GetRequiredService<IAppInfo>();
            var licenseDir = appInfo.LocalPath;
            var defaultLicensePath = Path.Combine(licenseDir, $"{LicenseFileName}{CurrentLicenseExtension}");
            Directory.CreateDirectory(licenseDir);

            var remainingDays = GetRemainingTrialDays(currentAssembly, currentSecretKey);
            // A trial is never written with zero or negative length here.
            if (remainingDays <= 0)
                return false;

            GenerateSimpleTrial(defaultLicensePath, TimeSpan.FromDays(remainingDays));

            var userSettingsManager = HostManager.GetService<IUserSettingsManager>();
            if (userSettingsManager != null)
            {
                var settings = userSettingsManager.GetObject<LicenseSettings>("Licensing", new LicenseSettings()) ?? new LicenseSettings();
                settings.CurrentLicenseFile = defaultLicensePath;
                userSettingsManager.SetObject("Licensing", settings);
            }

            // Validated offline only.
            var result = await LoadLicenseAsync(defaultLicensePath, true, ValidationMode.Offline);
            // True only when a license loaded and its status is none of Invalid, Expired or
            // Revoked.
            return result?.License != null
                && result.Status != Obmerio.Protector.Enums.LicenseStatus.Invalid
                && result.Status != Obmerio.Protector.Enums.LicenseStatus.Expired
                && result.Status != Obmerio.Protector.Enums.LicenseStatus.Revoked;
        }

        /// <summary>
        /// The file must still exist when this runs, because its text is what identifies the
        /// matching states. If it is missing or unreadable nothing is cleared, though the message
        /// is still logged.
        /// </summary>
        public static void ClearLicenseFileFromStates(string licenseFilePath)
        {
            if (currentAssembly == null || string.IsNullOrWhiteSpace(currentSecretKey))
                return;

            var appInfo = HostManager.GetRequiredService<IAppInfo>();
            var licenseDir = appInfo.LocalPath;
            var appName = currentAssembly.GetName().Name!;
            var secret = currentSecretKey;

            var registryState = ReadRegistryState(appName);
            var isolatedState = ReadIsolatedState(secret);
            var localState = ReadLocalState(licenseDir, secret);

            string? deletedContent = null;
            try
            {
                deletedContent = File.Exists(licenseFilePath) ? File.ReadAllText(licenseFilePath) : null;
            }
            catch
            {
            }

            // Only the license text and key are blanked in matching stores; trial flags and
            // expirations remain, so clearing a file does not reopen a trial.
            if (TryClearState(registryState, deletedContent))
            {
                registryState!.LicenseContent = string.Empty;
                registryState.LicenseKey = null;
                SaveRegistryState(appName, registryState);
            }

            if (TryClearState(isolatedState, deletedContent))
            {
                isolatedState!.LicenseContent = string.Empty;
                isolatedState.LicenseKey = null;
                SaveIsolatedState(secret, isolatedState);
            }

            if (TryClearState(localState, deletedContent))
            {
                localState!.LicenseContent = string.Empty;
                localState.LicenseKey = null;
                SaveLocalState(licenseDir, secret, localState);
            }

            GetLogger().LogInformation("License file cleared from states (file deleted): {LicenseFilePath}", licenseFilePath);

            // Blank deleted content never matches, and the comparison is ordinal and exact, so any
            // edit to the file prevents a match.
            static bool TryClearState(LicenseStateInfo? state, string? deletedContent)
            {
                if (state == null)
                    return false;

                if (!string.IsNullOrWhiteSpace(deletedContent) && string.Equals(state.LicenseContent, deletedContent, StringComparison.Ordinal))
                    return true;

                return false;
            }
        }

        private static string ResolveCurrentLicenseFile(string defaultLicensePath)
        {
            var userSettingsManager = HostManager.GetService<IUserSettingsManager>();
            if (userSettingsManager == null)
                return defaultLicensePath;

            // GetObject may return null, hence the second fallback to fresh settings.
            var settings = userSettingsManager.GetObject<LicenseSettings>("Licensing", new LicenseSettings()) ?? new LicenseSettings();
            var currentLicenseFile = settings.CurrentLicenseFile;
            if (string.IsNullOrWhiteSpace(currentLicenseFile))
                return defaultLicensePath;

            return File.Exists(currentLicenseFile) ? currentLicenseFile : defaultLicensePath;
        }

        /// <summary>
        /// Any store flagging an issued trial blocks a new one, even if days remain; otherwise the
        /// answer depends on the remaining days.
        /// </summary>
        private static bool CanCreateTrial(Assembly assembly, string secretKey)
        {
            var appInfo = HostManager.GetRequiredService<IAppInfo>();
            var licenseDir = appInfo.LocalPath;
            var appName = assembly.GetName().Name!;

            var registryState = ReadRegistryState(appName);
            var isolatedState = ReadIsolatedState(secretKey);
            var localState = ReadLocalState(licenseDir, secretKey);

            var hasTrialBeenIssued = registryState?.HasTrialBeenIssued == true
                || isolatedState?.HasTrialBeenIssued == true
                || localState?.HasTrialBeenIssued == true;

            if (hasTrialBeenIssued)
                return false;

            return GetRemainingTrialDays(assembly, secretKey) > 0;
        }

        /// <summary>
        /// No stores gives the default 15 days. Issued with an expiration two days ago gives 0
        /// through Math.Max. Issued with no expiration gives 0. Not flagged but holding trial text
        /// gives the shortest ExpirationUtc remainder, clamped at 0.
        /// </summary>
        private static double GetRemainingTrialDays(Assembly assembly, string secretKey)
        {
            var appInfo = HostManager.GetRequiredService<IAppInfo>();
            var licenseDir = appInfo.LocalPath;
            var appName = assembly.GetName().Name!;
            Directory.CreateDirectory(licenseDir);

            var registryState = ReadRegistryState(appName);
            var isolatedState = ReadIsolatedState(secretKey);
            var localState = ReadLocalState(licenseDir, secretKey);
            var states = new[] { registryState, isolatedState, localState }
                .Where(s => s != null)
                .Cast<LicenseStateInfo>()
                .ToList();

            // Nothing stored anywhere is treated as a first run with the full default trial.
            if (states.Count == 0)
                return 15;

            var hasTrialBeenIssued = states.Any(s => s.HasTrialBeenIssued);
            var earliestTrialExpiration = GetEarliestTrialExpiration(registryState, isolatedState, localState);
            if (hasTrialBeenIssued && earliestTrialExpiration.HasValue)
                return Math.Max(0, (earliestTrialExpiration.Value - DateTime.UtcNow).TotalDays);
            if (hasTrialBeenIssued)
                return 0;

            var trialStates = GetTrialStates(registryState, isolatedState, localState);
            if (trialStates.Count == 0)
                return 15;

            var shortestRemainingDays = GetShortestRemainingDays(trialStates);
            return shortestRemainingDays > 0 ? shortestRemainingDays : 0;
        }

        /// <summary>
        /// Null stores are dropped before the trial test, which reads LicenseContent without a null
        /// check.
        /// </summary>
        private static List<LicenseStateInfo> GetTrialStates(params LicenseStateInfo?[] states)
        {
            return states
                .Where(s => s != null)
                .Cast<LicenseStateInfo>()
                .Where(IsTrialState)
                .ToList();
        }

        private static double GetShortestRemainingDays(IEnumerable<LicenseStateInfo> states)
        {
            // Enumerable.Min throws on an empty sequence; both callers check the count first. The
            // result can be negative for an expired state.
            return states.Min(s => (s.ExpirationUtc - DateTime.UtcNow).TotalDays);
        }

        private static DateTime? GetEarliestTrialExpiration(params LicenseStateInfo?[] states)
        {
            var expirations = states
                .Where(s => s?.TrialExpirationUtc.HasValue == true)
                .Select(s => s!.TrialExpirationUtc!.Value)
                .ToList();

            // Returns null when no state carries a TrialExpirationUtc, which sends callers to
            // their fallbacks.
            return expirations.Count == 0 ? null : expirations.Min();
        }

        private static bool IsTrialState(LicenseStateInfo state)
        {
            if (string.IsNullOrWhiteSpace(state.LicenseContent))
                return false;

            var content = state.LicenseContent;
            // A case-insensitive substring match runs first, so any content containing the word
            // counts as a trial, even inside other text.
            if (content.Contains("SimpleTrial", StringComparison.OrdinalIgnoreCase))
                return true;

            try
            {
                // The JSON fallback catches a type stored as a number; content that is not valid
                // JSON makes the catch below yield false.
                using var document = JsonDocument.Parse(content);
                if (TryReadLicenseType(document.RootElement, out var licenseType) && licenseType == LicenseType.SimpleTrial)
                    return true;
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Accepts Type on the root object or on a nested License object, so both flat and wrapped
        /// layouts are recognised.
        /// </summary>
        private static bool TryReadLicenseType(JsonElement element, out LicenseType type)
        {
            type = default;

            if (TryGetLicenseTypeValue(element, out type))
                return true;

            if (element.ValueKind == JsonValueKind.Object &&
                element.TryGetProperty("License", out var licenseElement) &&
                TryGetLicenseTypeValue(licenseElement, out type))
            {
                return true;
            }

            return false;
        }

        private static bool TryGetLicenseTypeValue(JsonElement element, out LicenseType type)
        {
            type = default;

            if (element.ValueKind != JsonValueKind.Object || !element.TryGetProperty("Type", out var typeElement))
                return false;

            // A string value is parsed by enum name, ignoring case.
            if (typeElement.ValueKind == JsonValueKind.String && Enum.TryParse<LicenseType>(typeElement.GetString(), ignoreCase: true, out var parsed))
            {
                type = parsed;
                return true;
            }

            // A numeric value counts only if it is a defined LicenseType member, so a stray number
            // such as 999 is rejected.
            if (typeElement.ValueKind == JsonValueKind.Number && typeElement.TryGetInt32(out var numericValue) && Enum.IsDefined(typeof(LicenseType), numericValue))
            {
                type = (LicenseType)numericValue;
                return true;
            }

            return false;
        }

        /// <summary>
        /// A missing file returns null, which lets LicenseCheck generate a trial. A loader
        /// exception instead gives Invalid with no license, which LicenseCheck reports as a load
        /// failure rather than replacing.
        /// </summary>
        private static async Task<Obmerio.Protector.Models.Utils.LicenseLoadResult<Obmerio.Protector.Models.License.BaseLicense>?> LoadLicenseAsync(
            string licensePath,
            bool setCurrent,
            ValidationMode validationMode)
        {
            if (!File.Exists(licensePath))
            {
                return null;
            }

            try
            {
                return await LicenseManager.LoadLicenseAsync(licensePath, setCurrent, validationMode);
            }
            catch
            {
                return new Obmerio.Protector.Models.Utils.LicenseLoadResult<Obmerio.Protector.Models.License.BaseLicense>(Obmerio.Protector.Enums.LicenseStatus.Invalid, null, null);
            }
        }

        private static void GenerateSimpleTrial(string licensePath, TimeSpan? timeSpan = null)
        {
            // Defaults to 15 days. The license gets a fixed issuer name and a single AllFeatures
            // feature set to true, and is saved over any existing file at the path.
            var baseLicense = Protector.LicenseGenerator.GenerateSimpleTrialLicense(timeSpan ?? TimeSpan.FromDays(15));
            var withIssuer = Protector.LicenseBuilder.WithIssuer(baseLicense, "Obmerio Software");
            var withFeature = Protector.LicenseBuilder.WithFeature(withIssuer, "AllFeatures", Obmerio.Protector.Models.Feature.FromBool(true));

            Protector.LicenseBuilder.SaveLicense(withFeature, licensePath);
        }

        public static LicenseStateInfo? ReadRegistryState(string appName)
        {
            try
            {
                // The state is kept per application name under the current user's Software hive,
                // as JSON in a State value.
                using var key = Registry.CurrentUser.OpenSubKey($"Software\\Obmerio\\License\\{appName}");
                if (key != null)
                {
                    var json = key.GetValue("State") as string;
                    if (!string.IsNullOrEmpty(json))
                    {
                        // A missing key, an empty value or any read or parse error yields null,
                        // which callers treat as a wiped store.
                        return JsonSerializer.Deserialize<LicenseStateInfo>(json);
                    }
                }
            }
            catch
            {
                // Ignore errors reading from registry
            }

            return null;
        }

        private static void SaveRegistryState(string appName, LicenseStateInfo state)
        {
            try
            {
                // CreateSubKey opens the key if it already exists, so this overwrites the previous
                // State value.
                using var key = Registry.CurrentUser.CreateSubKey($"Software\\Obmerio\\License\\{appName}");
                var json = JsonSerializer.Serialize(state);
                key.SetValue("State", json);
            }
            catch
            {
                // Ignore errors saving to registry
            }
        }

        private static LicenseStateInfo? ReadLocalState(string licenseDir, string secret)
        {
            try
            {
                // Only the first .stt file is read; its result is returned directly. An exception,
                // for example from a file that fails to decrypt, ends the search with null.
                var sttFiles = Directory.GetFiles(licenseDir, "*.stt");

                foreach (var sttFile in sttFiles)
                {
                    var encryptedBytes = File.ReadAllBytes(sttFile);
                    // DPAPI in CurrentUser scope, with the secret as extra entropy, means only the
                    // same Windows user with the same secret can decrypt the file.
                    var decryptedBytes = System.Security.Cryptography.ProtectedData.Unprotect(
                        encryptedBytes,
                        Encoding.UTF8.GetBytes(secret),
                        System.Security.Cryptography.DataProtectionScope.CurrentUser
                    );

                    var json = Encoding.UTF8.GetString(decryptedBytes);
                    return JsonSerializer.Deserialize<LicenseStateInfo>(json);
                }
            }
            catch
            {
                // Ignore errors reading state file
            }

            return null;
        }

        private static void SaveLocalState(string licenseDir, string secret, LicenseStateInfo state)
        {
            try
            {
                var json = JsonSerializer.Serialize(state);
                var dataBytes = Encoding.UTF8.GetBytes(json);
                var encryptedBytes = System.Security.Cryptography.ProtectedData.Protect(
                    dataBytes,
                    Encoding.UTF8.GetBytes(secret),
                    System.Security.Cryptography.DataProtectionScope.CurrentUser
                );

                // The file is named after the license key.
                var sttFile = Path.Combine(licenseDir, $"{state.LicenseKey}.stt");

                // Remove old .stt files
                foreach (var oldFile in Directory.GetFiles(licenseDir, "*.stt"))
                {
                    File.Delete(oldFile);
                }

                File.WriteAllBytes(sttFile, encryptedBytes);
            }
            catch
            {
                // Ignore errors saving state file
            }
        }

        private static LicenseStateInfo? ReadIsolatedState(string secret)
        {
            try
            {
                // The store is scoped to the user and the assembly, so it is separate from the
                // local folder.
                using var storage = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForAssembly();
                var buffer = secret.ToCharArray();
                Array.Reverse(buffer);
                // The reversed secret is used as entropy so this copy is encrypted differently
                // from the local-folder copy.
                var reversedSecret = new string(buffer);

                var sttFiles = storage.GetFileNames("*.stt");
                foreach (var fileName in sttFiles)
                {
                    using var stream = storage.OpenFile(fileName, System.IO.FileMode.Open);
                    using var reader = new MemoryStream();
                    stream.CopyTo(reader);
                    var encryptedBytes = reader.ToArray();
                    var decryptedBytes = System.Security.Cryptography.ProtectedData.Unprotect(
                        encryptedBytes,
                        Encoding.UTF8.GetBytes(reversedSecret),
                        System.Security.Cryptography.DataProtectionScope.CurrentUser
                    );

                    var json = Encoding.UTF8.GetString(decryptedBytes);
                    return JsonSerializer.Deserialize<LicenseStateInfo>(json);
                }
            }
            catch
            {
                // Ignore errors reading from isolated storage
            }

            return null;
        }

        private static void SaveIsolatedState(string secret, LicenseStateInfo state)
        {
            try
            {
                using var storage = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForAssembly();
                var buffer = secret.ToCharArray();
                Array.Reverse(buffer);
                var reversedSecret = new string(buffer);

                // The file name is the license key reversed, for example ABC123 becomes
                // 321CBA.stt.
                var keyBuffer = (state.LicenseKey ?? string.Empty).ToCharArray();
                Array.Reverse(keyBuffer);
                var isolatedFileName = new string(keyBuffer);
                var json = JsonSerializer.Serialize(state);
                var dataBytes = Encoding.UTF8.GetBytes(json);
                var encryptedBytes = System.Security.Cryptography.ProtectedData.Protect(
                    dataBytes,
                    Encoding.UTF8.GetBytes(reversedSecret),
                    System.Security.Cryptography.DataProtectionScope.CurrentUser
                );

                // Old .stt files are removed before the new one is created, so the reader's first
                // match is the current state.
                foreach (var oldFile in storage.GetFileNames("*.stt"))
                {
                    storage.DeleteFile(oldFile);
                }

                using var stream = storage.CreateFile(isolatedFileName + ".stt");
                stream.Write(encryptedBytes, 0, encryptedBytes.Length);
            }
            catch
            {
                // Ignore errors saving to isolated storage
            }
        }
    }
}
