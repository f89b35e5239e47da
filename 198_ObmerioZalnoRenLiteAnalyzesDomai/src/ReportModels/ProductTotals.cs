/*
 * Per-product row with name, short name, unit price, total quantity and total amount, all
 * nullable.
 */
namespace Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;

public class ProductTotals
{
    public string? ProductName { get; set; }
    public string? ShortName { get; set; }
    public decimal? UnitPrice { get; set; }
    public decimal? TotalQuantity { get; set; }
    public decimal? TotalAmount { get; set; }
}
