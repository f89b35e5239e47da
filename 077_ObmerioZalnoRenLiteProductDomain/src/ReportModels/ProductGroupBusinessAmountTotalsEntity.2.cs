/*
 * Group report row that pairs the group name and active flag with buying and selling amount
 * totals.
 */
namespace Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels;

public partial class ProductGroupBusinessAmountTotalsEntity
{
    public string? GroupName { get; set; }
    public bool IsActive { get; set; }
    public decimal? BuyingAmount { get; set; }
    public decimal? SellingAmount { get; set; }
}
