/*
 * Brand report row that pairs the brand name and active flag with buying and selling amount
 * totals.
 */
namespace Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels
{
    public partial class ProductBrandBusinessAmountTotalsEntity
    {
        public string? BrandName { get; set; }
        public bool IsActive { get; set; }
        public decimal? BuyingAmount { get; set; }
        public decimal? SellingAmount { get; set; }
    }
}
