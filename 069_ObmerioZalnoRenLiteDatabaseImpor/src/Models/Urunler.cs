/*
 * One EvPos product row, read during import. birim is the only text that cannot be null, since it
 * starts empty. The purchase price alisfiyati and the five sale prices fiyat1 to fiyat5 are
 * nullable decimals. kdv is a nullable int here, while the line table holds kdv as a decimal.
 */
namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Models;

/// <summary>
/// EvPos product row (table URUNLER); the group is referenced by its name.
/// </summary>
public class Urunler
{
    public int id { get; set; }
    public string? urunkodu { get; set; }
    public string? urunadi { get; set; }
    public string? barkod { get; set; }
    public string? urungrubu { get; set; }
    public string birim { get; set; } = string.Empty;
    public int? kdv { get; set; }
    public decimal? alisfiyati { get; set; }
    public decimal? fiyat1 { get; set; }
    public decimal? fiyat2 { get; set; }
    public decimal? fiyat3 { get; set; }
    public decimal? fiyat4 { get; set; }
    public decimal? fiyat5 { get; set; }
    /// <summary>
    /// plu, BackColor, ForeColor and the flag-like favori, turkmali, terazigonder, durum and sira
    /// are nullable ints rather than bools, so their values are not limited to 0 or 1.
    /// </summary>
    public int? plu { get; set; }
    public int? BackColor { get; set; }
    public int? ForeColor { get; set; }
    public int? favori { get; set; }
    public int? turkmali { get; set; }
    public int? terazigonder { get; set; }
    public int? durum { get; set; }
    public int? sira { get; set; }
    public DateTime? degistirmetarihi { get; set; }
    public string? aciklama1 { get; set; }
    public string? aciklama2 { get; set; }
    public string? ozelkod1 { get; set; }
    public string? ozelkod2 { get; set; }
}
