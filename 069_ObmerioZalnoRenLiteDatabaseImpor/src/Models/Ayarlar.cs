/*
 * Plain data holder for one EvPos settings row, read during import. Only id and barkodlusatis are
 * non-nullable, so an unassigned instance holds 0 and false for them. Every other column may be
 * null, and programtarihi is the only date.
 */
namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Models;

/// <summary>
/// EvPos settings row (table AYARLAR): company details and barcode settings.
/// </summary>
public class Ayarlar
{
    public int id { get; set; }
    public string? adres { get; set; }
    public string? firmaadi { get; set; }
    public int? firmaid { get; set; }
    public string? email { get; set; }
    public string? mersisno { get; set; }
    public string? tel { get; set; }
    public string? tel2 { get; set; }
    public string? vergino { get; set; }
    public string? vergidairesi { get; set; }
    public string? web { get; set; }
    public DateTime? programtarihi { get; set; }
    public string? barkodbaslangic { get; set; }
    public int? sonbarkod { get; set; }
    public bool barkodlusatis { get; set; }
}
