/*
 * Per-product profitability row, with quantity and sales amount alongside cost, profit and margin
 * rate.
 */
namespace Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;

public class ProductProfitMarginAnalysis
{
    public Guid? ProductId { get; set; }
    public string? ProductName { get; set; }
    public decimal TotalQuantity { get; set; }
    public decimal SalesAmount { get; set; }
    /// <summary>
    /// Quantity and sales default to zero, but cost, profit and margin are nullable and may be left
    /// unset.
    /// </summary>
    public decimal? CostAmount { get; set; }
    public decimal? ProfitAmount { get; set; }
    public decimal? ProfitMarginRate { get; set; }
}
