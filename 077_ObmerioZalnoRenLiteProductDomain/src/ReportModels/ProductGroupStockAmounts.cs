/*
 * Group stock report row with buy and selling amount totals, keyed by the int from Entity<int>.
 */
namespace Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels
{
    public class ProductGroupStockAmounts : Obmerio.Core.Data.Entity<int>
    {
        public string? GroupName { get; set; }
        public bool IsActive { get; set; }
        public decimal? TotalBuyAmount { get; set; }
        public decimal? TotalSellingAmount { get; set; }
    }
}
