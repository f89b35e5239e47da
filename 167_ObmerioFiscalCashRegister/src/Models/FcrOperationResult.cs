namespace Obmerio.FiscalCashRegister.Models;

/// <summary>
/// Юук үр дүн. Бодит төхөөрөмжүүд илүү олон талбар хэрэглэж болно.
/// </summary>
public sealed record FcrOperationResult(
    bool IsSuccess,
    string Code,
    string Message,
    string? ExternalCode = null)
{
    /// <summary>
    /// Success never sets ExternalCode, so it stays null; only Failure can carry a device-side code
    /// alongside Code.
    /// </summary>
    public static FcrOperationResult Success(string code = "Success", string message = "Operation completed.")
        => new(true, code, message);

    public static FcrOperationResult Failure(string code, string message, string? externalCode = null)
        => new(false, code, message, externalCode);
}
