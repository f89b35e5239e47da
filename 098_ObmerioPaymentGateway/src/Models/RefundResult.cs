/*
 * Immutable refund outcome, built through the Success and Failure factories, which set IsSuccess.
 */
namespace Obmerio.PaymentGateway.Models;

public sealed record RefundResult(
    bool IsSuccess,
    string Code,
    string Message,
    string? RefundTransactionId = null,
    string? RawResponse = null)
{
    public static RefundResult Success(string code, string message, string? refundTransactionId = null, string? rawResponse = null)
        => new(true, code, message, refundTransactionId, rawResponse);

    /// <summary>
    /// A failure never carries a refund transaction identifier; it stays null.
    /// </summary>
    public static RefundResult Failure(string code, string message, string? rawResponse = null)
        => new(false, code, message, RawResponse: rawResponse);
}
