/*
 * Guid-keyed entity row giving a brand name, its active flag, and nullable buying and selling
 * amount totals.
 */
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;

public class ProductBrandBusinessAmountTotals : Entity<Guid>
{
    public string? BrandName { get; set; }
    public bool IsActive { get; set; }
    public decimal? BuyingAmount { get; set; }
    public decimal? SellingAmount { get; set; }
}
