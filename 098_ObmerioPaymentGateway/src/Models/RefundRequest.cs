namespace Obmerio.PaymentGateway.Models;

/// <summary>
/// Represents a refund request.
/// </summary>
/// <param name="OperationId">Unique operation identifier.</param>
/// <param name="OriginalTransactionId">Transaction ID of the original charge.</param>
/// <param name="Amount">Amount to refund, if given.</param>
/// <param name="Description">Optional description or reason for the refund.</param>
public sealed record RefundRequest(
	string OperationId,
	string OriginalTransactionId,
	decimal? Amount = null,
	string? Description = null);
