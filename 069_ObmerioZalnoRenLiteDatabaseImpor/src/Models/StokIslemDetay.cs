/*
 * One EvPos stock receipt line row. Besides id, birim is the only member that cannot be null, and
 * it starts as an empty string. fisid, urunid, musterisira and the eleven decimal columns from
 * adet to toplam are all nullable, so each may be absent.
 */
namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Models;

/// <summary>
/// EvPos stock receipt line row (table STOKISLEMDETAY).
/// </summary>
public class StokIslemDetay
{
    public int id { get; set; }
    public int? fisid { get; set; }
    public int? urunid { get; set; }
    public string birim { get; set; } = string.Empty;
    public DateTime? tarih { get; set; }
    public decimal? adet { get; set; }
    public decimal? giren { get; set; }
    public decimal? cikan { get; set; }
    public decimal? birimfiyat { get; set; }
    public decimal? isk { get; set; }
    public decimal? isktutar { get; set; }
    public decimal? aratoplam { get; set; }
    public decimal? kdv { get; set; }
    public decimal? kdvtutar { get; set; }
    public decimal? kdvmatrahi { get; set; }
    public decimal? toplam { get; set; }
    public int? musterisira { get; set; }
    public string? kullaniciadi { get; set; }
    public string? aciklama { get; set; }
}
