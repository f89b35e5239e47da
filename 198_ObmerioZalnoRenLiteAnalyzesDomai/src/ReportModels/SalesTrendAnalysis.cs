/*
 * Sales count and amount for one period, whose label is kept as a string.
 */
namespace Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;

public class SalesTrendAnalysis
{
    public string? Period { get; set; }
    public int SalesCount { get; set; }
    public decimal SalesAmount { get; set; }
}
