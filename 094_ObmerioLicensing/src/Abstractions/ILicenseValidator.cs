/*
 * Declares the licensing contract: validating an assembly against an embedded secret, creating
 * trials and reporting a client identifier.
 */
using System.Reflection;
using System.Threading.Tasks;
using Obmerio.Protector.Enums;

namespace Obmerio.Licensing.Abstractions;

public interface ILicenseValidator
{
    /// <summary>
    /// Unless callers pass false, terminateOnFailure is true.
    /// </summary>
    Task<object> ValidateAsync(
        Assembly assembly,
        string secretResourceName,
        string secretKey,
        ValidationMode validationMode,
        bool terminateOnFailure = true);

    bool CanCreateTrial();
    Task<bool> CreateTrialAsync();

    string GetClientId();
}
