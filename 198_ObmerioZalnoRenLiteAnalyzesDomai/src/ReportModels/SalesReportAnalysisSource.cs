/*
 * Sales row with the same product, price, customer, group, remark and date properties as
 * SalesReportAnalysis. In place of CostAmount and ProfitAmount, it carries VAT, VAT base, a
 * complimentary flag, cost and balance.
 */
namespace Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;

public class SalesReportAnalysisSource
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
    public decimal? Vat { get; set; }
    public decimal? VatBase { get; set; }
    /// <summary>
    /// Non-nullable, so a row that never sets it reads as false.
    /// </summary>
    public bool IsComplimentary { get; set; }
    public decimal? Cost { get; set; }
    public decimal? Balance { get; set; }
    public string? UserName { get; set; }
    public Guid? CustomerId { get; set; }
    public string? CustomerName { get; set; }
    public Guid? ProductGroupId { get; set; }
    public string? ProductGroupName { get; set; }
    public string? Remark { get; set; }
    public DateTime? TransactionDate { get; set; }
}
