/*
 * Implements ILicenseValidator by forwarding each call to a static LicenseHelper method, holding
 * no state of its own; validation, trial checks and client-id lookup all run in the helper.
 */
using System.Reflection;
using System.Threading.Tasks;

using Obmerio.Licensing.Helpers;
using Obmerio.Licensing.Abstractions;
using Obmerio.Protector.Enums;


namespace Obmerio.Licensing.Services;

public sealed class LicenseValidator : ILicenseValidator
{
    public async Task<object?> ValidateAsync(
        Assembly? assembly,
        string? secretResourceName,
        string? secretKey,
        ValidationMode validationMode,
        bool terminateOnFailure = true)
    {
        // Passes every argument through unchanged; terminateOnFailure is true unless the caller
        // supplies false.
        return await LicenseHelper.LicenseCheck(assembly, secretResourceName, secretKey, validationMode, terminateOnFailure);
    }

    public bool CanCreateTrial()
        => LicenseHelper.CanCreateTrialFromCurrentContext();

    /// <summary>
    /// Returns the helper's task directly rather than awaiting it here.
    /// </summary>
    public Task<bool> CreateTrialAsync()
        => LicenseHelper.CreateTrialFromCurrentContextAsync();

    public string? GetClientId()
        => LicenseHelper.GetClientIdFromIsolatedStateCurrentContext();
}
