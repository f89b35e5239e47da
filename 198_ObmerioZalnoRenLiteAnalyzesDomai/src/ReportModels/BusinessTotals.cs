/*
 * Nullable total amount for one combination of receipt type and payment type.
 */
namespace Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;

public class BusinessTotals
{
    public string? ReceiptType { get; set; }
    public string? PaymentType { get; set; }
    public decimal? Total { get; set; }
}
