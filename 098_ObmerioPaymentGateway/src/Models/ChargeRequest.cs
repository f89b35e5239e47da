/*
 * Holds one charge: operation id, order, amount, currency and installment count.
 */
namespace Obmerio.PaymentGateway.Models;

public sealed record ChargeRequest(
    string OperationId,
    string OrderId,
    decimal Amount,
    string Currency,
    int InstallmentCount = 1,
    string? Description = null);
