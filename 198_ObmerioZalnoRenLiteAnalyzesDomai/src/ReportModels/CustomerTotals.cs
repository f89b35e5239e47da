/*
 * Nullable total for one customer name, split by receipt type and payment type.
 */
namespace Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;

public class CustomerTotals
{
    public string? CustomerName { get; set; }
    public string? ReceiptType { get; set; }
    public string? PaymentType { get; set; }
    public decimal? Total { get; set; }
}
