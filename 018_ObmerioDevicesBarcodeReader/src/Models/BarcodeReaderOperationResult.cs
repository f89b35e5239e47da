/*
 * Outcome of connect or disconnect, carrying a status code, a message and an optional external
 * code.
 */
namespace Obmerio.Devices.BarcodeReader.Models;

public sealed record BarcodeReaderOperationResult(
    bool IsSuccess,
    string? Code,
    string? Message,
    string? ExternalCode = null)
{
    public static BarcodeReaderOperationResult Success(string code = "Success", string message = "Operation completed.")
        => new(true, code, message);

    /// <summary>
    /// Failure always sets IsSuccess to false and needs an explicit code and message.
    /// </summary>
    public static BarcodeReaderOperationResult Failure(string code, string message, string? externalCode = null)
        => new(false, code, message, externalCode);
}
