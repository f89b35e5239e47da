namespace Obmerio.FiscalCashRegister.Models;

/// <summary>
/// Represents a single payment entry on a receipt.
/// A receipt may carry multiple payments (e.g. part cash, part card).
/// </summary>
/// <param name="PaymentType">The payment method used by the customer.</param>
/// <param name="Amount">The payment amount in the device's currency. Must be zero or positive.</param>
/// <param name="ExternalReference">
/// Optional reference from an external payment terminal or EFT
/// (e.g. POS approval code, ECR transaction ID).
/// </param>
public sealed record FcrPayment(
    FcrPaymentType PaymentType,
    decimal Amount,
    string? ExternalReference = null);
