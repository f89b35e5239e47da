namespace Obmerio.Devices.CustomerDisplay.Models;

/// <summary>
/// Immutable snapshot of a payment session summary to be rendered on the customer display.
/// </summary>
public sealed record CustomerDisplayPaymentSummary(
    decimal TotalAmount,
    decimal? TenderAmount,
    decimal? ChangeAmount,
    string Currency = "TL");
