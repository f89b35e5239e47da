namespace Obmerio.PaymentGateway.Models;

/// <summary>
/// Represents the result of a charge operation.
/// </summary>
/// <param name="IsSuccess">Whether the charge was successful.</param>
/// <param name="Code">Result code from the gateway.</param>
/// <param name="Message">Human-readable message.</param>
/// <param name="TransactionId">Unique transaction identifier from the gateway.</param>
/// <param name="RawResponse">Raw response from the gateway for debugging/logging.</param>
public sealed record ChargeResult(
	bool IsSuccess,
	string Code,
	string Message,
	string? TransactionId = null,
	string? RawResponse = null)
{
	/// <summary>
	/// Creates a successful charge result.
	/// </summary>
	public static ChargeResult Success(string code, string message, string? transactionId = null, string? rawResponse = null) =>
		new(true, code, message, transactionId, rawResponse);

	/// <summary>
	/// Creates a failed charge result.
	/// </summary>
	public static ChargeResult Failure(string code, string message, string? rawResponse = null) =>
		new(false, code, message, RawResponse: rawResponse);
}
