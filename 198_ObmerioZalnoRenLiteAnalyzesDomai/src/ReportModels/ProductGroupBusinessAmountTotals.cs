/*
 * Guid-keyed entity row giving a product group name, its active flag, and nullable buying and
 * selling amount totals.
 */
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;

public class ProductGroupBusinessAmountTotals : Entity<Guid>
{
    public string? GroupName { get; set; }
    public bool IsActive { get; set; }
    public decimal? BuyingAmount { get; set; }
    public decimal? SellingAmount { get; set; }
}
