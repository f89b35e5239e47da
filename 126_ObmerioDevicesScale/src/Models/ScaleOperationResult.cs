namespace Obmerio.Devices.Scale.Models;

/// <summary>
/// Result returned by scale operations that do not return a weight.
/// </summary>
public sealed record ScaleOperationResult(
    bool IsSuccess,
    string Code,
    string Message,
    string? ExternalCode = null)
{
    /// <summary>Creates a successful result.</summary>
    public static ScaleOperationResult Success(string code = "Success", string message = "Operation completed.")
        => new(true, code, message);

    /// <summary>Creates a failed result.</summary>
    public static ScaleOperationResult Failure(string code, string message, string? externalCode = null)
        => new(false, code, message, externalCode);
}
