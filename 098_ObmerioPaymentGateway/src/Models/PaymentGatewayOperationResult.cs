namespace Obmerio.PaymentGateway.Models;

/// <summary>
/// Result of a payment gateway operation.
/// </summary>
/// <param name="IsSuccess">Whether the operation was successful.</param>
/// <param name="Code">Result code from the gateway.</param>
/// <param name="Message">Human-readable message.</param>
public sealed record PaymentGatewayOperationResult(
	bool IsSuccess,
	string Code,
	string Message)
{
	/// <summary>
	/// Creates a successful result.
	/// </summary>
	public static PaymentGatewayOperationResult Success(string code, string message) =>
		new(true, code, message);

	/// <summary>
	/// Creates a failed result.
	/// </summary>
	public static PaymentGatewayOperationResult Failure(string code, string message) =>
		new(false, code, message);
}
