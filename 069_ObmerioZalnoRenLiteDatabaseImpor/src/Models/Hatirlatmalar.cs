namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Models;

/// <summary>
/// EvPos reminder row (table HATIRLATMALAR).
/// </summary>
public class Hatirlatmalar
{
    public int id { get; set; }
    public DateTime tarih { get; set; }
    public int? faturaid { get; set; }
    public string? aciklama { get; set; }
}
