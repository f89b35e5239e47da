/*
 * Nullable total for one product group name, with no key.
 */
namespace Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;

public class ProductGroupTotals
{
    public string? ProductGroupName { get; set; }
    public decimal? GroupTotal { get; set; }
}
