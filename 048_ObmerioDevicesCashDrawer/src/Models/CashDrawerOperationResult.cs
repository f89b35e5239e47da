/*
 * Carries an operation's outcome as a success flag, a code, a message and an optional external
 * code.
 */
namespace Obmerio.Devices.CashDrawer.Models;

public sealed record CashDrawerOperationResult(
    bool IsSuccess,
    string Code,
    string Message,
    string? ExternalCode = null)
{
    /// <summary>
    /// Defaults the code to "Success"; callers can pass other codes, such as "AlreadyProcessed".
    /// </summary>
    public static CashDrawerOperationResult Success(string code = "Success", string message = "Operation completed.")
        => new(IsSuccess: true, Code: code, Message: message);

    /// <summary>
    /// Always sets IsSuccess to false.
    /// </summary>
    public static CashDrawerOperationResult Failure(string code, string message, string? externalCode = null)
        => new(IsSuccess: false, Code: code, Message: message, ExternalCode: externalCode);
}
