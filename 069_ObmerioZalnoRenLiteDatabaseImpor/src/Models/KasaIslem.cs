/*
 * One EvPos cash transaction row. islemtipi is the only non-nullable text and starts as an empty
 * string, so it is never null even when unset. Every other column besides id may be null.
 */
namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Models;

/// <summary>
/// EvPos cash transaction row (table KASAISLEM).
/// </summary>
public class KasaIslem
{
    public int id { get; set; }
    public int? kasaid { get; set; }
    public int? islemgrupid { get; set; }
    public int? cariid { get; set; }
    public string islemtipi { get; set; } = string.Empty;
    public DateTime? tarih { get; set; }
    public string? belgeno { get; set; }
    public int? fisid { get; set; }
    public int? virmanid { get; set; }
    public decimal? borc { get; set; }
    public decimal? alacak { get; set; }
    public string? aciklama { get; set; }
}
