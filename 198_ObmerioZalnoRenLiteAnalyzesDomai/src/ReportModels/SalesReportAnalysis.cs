/*
 * Sales report row with product, price, unit, quantity and total, cost and profit, user, customer,
 * product group, remark and transaction date. Every field except Id is nullable.
 */
namespace Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;

public class SalesReportAnalysis
{
    public Guid Id { get; set; }
    public Guid? ProductId { get; set; }
    public string? ProductName { get; set; }
    public string? ShortName { get; set; }
    public decimal? BuyPrice { get; set; }
    public decimal? UnitPrice { get; set; }
    public string? UnitType { get; set; }
    public decimal? Quantity { get; set; }
    public decimal? Total { get; set; }
    /// <summary>
    /// CostAmount and ProfitAmount are stored as given, and no property here computes them from
    /// prices or Quantity.
    /// </summary>
    public decimal? CostAmount { get; set; }
    public decimal? ProfitAmount { get; set; }
    public string? UserName { get; set; }
    public Guid? CustomerId { get; set; }
    public string? CustomerName { get; set; }
    public Guid? ProductGroupId { get; set; }
    public string? ProductGroupName { get; set; }
    public string? Remark { get; set; }
    public DateTime? TransactionDate { get; set; }
}
