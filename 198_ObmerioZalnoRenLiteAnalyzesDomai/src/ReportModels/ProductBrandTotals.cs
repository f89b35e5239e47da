/*
 * Nullable total for one product brand name, with no key.
 */
namespace Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;

public class ProductBrandTotals
{
    public string? ProductBrandName { get; set; }
    public decimal? BrandTotal { get; set; }
}
