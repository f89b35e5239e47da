/*
 * Holds one product's descriptive names, stock quantities, prices and stock totals as nullable
 * settable properties with no logic, so any value may be left unset.
 */
namespace Obmerio.ZalnoRen.Lite.Analyzes.Wpf.ViewModels;

/// <summary>
/// Basit stok durumu kayıt sınıfı.
/// </summary>
public class StockStatusRecord
{
    public string? ProductCode { get; set; }
    public string? ProductName { get; set; }
    public string? ProductGroupName { get; set; }
    public string? ProductBrandName { get; set; }
    public string? UnitTypeName { get; set; }
    public decimal? InputQuantity { get; set; }
    public decimal? OutputQuantity { get; set; }
    /// <summary>
    /// Nothing here derives the balance from input and output, so callers must fill all three
    /// consistently.
    /// </summary>
    public decimal? BalanceQuantity { get; set; }
    public decimal? BuyPrice { get; set; }
    public decimal? Price1 { get; set; }
    /// <summary>
    /// Totals are stored as given rather than computed from prices and quantities.
    /// </summary>
    public decimal? TotalBuyAmountOfStock { get; set; }
    public decimal? TotalSellAmountOfStock { get; set; }
    public decimal? TotalBalanceAmountOfStock { get; set; }
}
