/*
 * One EvPos stock receipt row, read during import. The three type columns fistipi, odemetipi and
 * sevkdurumu start as empty strings and so are never null. The integer columns cariid, kasaid and
 * kasaid2 and all three dates are nullable. kullaniciadi and saticiadi are text, not keys.
 */
namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Models;

/// <summary>
/// EvPos stock receipt row (table STOKISLEM); fistipi, odemetipi and sevkdurumu hold Turkish type names.
/// </summary>
public class StokIslem
{
    public int id { get; set; }
    public int? cariid { get; set; }
    public int? kasaid { get; set; }
    public int? kasaid2 { get; set; }
    public string fistipi { get; set; } = string.Empty;
    public string odemetipi { get; set; } = string.Empty;
    public string sevkdurumu { get; set; } = string.Empty;
    public string? belgeno { get; set; }
    public string? aciklama { get; set; }
    public DateTime? tarih { get; set; }
    public DateTime? vadetarihi { get; set; }
    public DateTime? sevktarihi { get; set; }
    public string? sevkaciklama { get; set; }
    /// <summary>
    /// The seven decimal columns from toplam to veresiye are all nullable, so code that sums or
    /// compares them must handle null on each one.
    /// </summary>
    public decimal? toplam { get; set; }
    public decimal? indirim { get; set; }
    public decimal? satirindirim { get; set; }
    public decimal? geneltoplam { get; set; }
    public decimal? nakit { get; set; }
    public decimal? kredikarti { get; set; }
    public decimal? veresiye { get; set; }
    public string? kullaniciadi { get; set; }
    public string? saticiadi { get; set; }
}
