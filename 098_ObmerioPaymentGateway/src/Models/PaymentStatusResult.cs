namespace Obmerio.PaymentGateway.Models;

/// <summary>
/// Represents the result of a payment status query.
/// </summary>
/// <param name="IsSuccess">Whether the status query was successful.</param>
/// <param name="Code">Result code from the gateway.</param>
/// <param name="Message">Human-readable message.</param>
/// <param name="Status">The payment status from the gateway.</param>
/// <param name="Amount">The transaction amount, if available.</param>
/// <param name="Currency">The transaction currency, if available.</param>
/// <param name="RawResponse">Raw response from the gateway for debugging/logging.</param>
public sealed record PaymentStatusResult(
	bool IsSuccess,
	string Code,
	string Message,
	PaymentStatus Status = PaymentStatus.Unknown,
	decimal? Amount = null,
	string? Currency = null,
	string? RawResponse = null)
{
	/// <summary>
	/// Creates a successful payment status result.
	/// </summary>
	public static PaymentStatusResult Success(string code, string message, PaymentStatus status, decimal? amount = null, string? currency = null, string? rawResponse = null) =>
		new(true, code, message, status, amount, currency, rawResponse);

	/// <summary>
	/// Creates a failed payment status result.
	/// </summary>
	public static PaymentStatusResult Failure(string code, string message, string? rawResponse = null) =>
		new(false, code, message, RawResponse: rawResponse);
}
