/*
 * Represents the outcome of a display operation as a success flag, a code and a message. The two
 * factory methods build success and failure results, and only the failure path sets an external
 * code.
 */
namespace Obmerio.Devices.CustomerDisplay.Models;

public sealed record CustomerDisplayOperationResult(
    bool IsSuccess,
    string Code,
    string Message,
    string? ExternalCode = null)
{
    #region Public Methods

    public static CustomerDisplayOperationResult Success(
        string code = "Success",
        string message = "Operation completed.")
        => new(
            IsSuccess: true,
            Code: code,
            Message: message);

    /// <summary>
    /// Code and message are required here, unlike Success, which supplies defaults for both.
    /// </summary>
    public static CustomerDisplayOperationResult Failure(
        string code,
        string message,
        string? externalCode = null)
        => new(
            IsSuccess: false,
            Code: code,
            Message: message,
            ExternalCode: externalCode);

    #endregion
}
