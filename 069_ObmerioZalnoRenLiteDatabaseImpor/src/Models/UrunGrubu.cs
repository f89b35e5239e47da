namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Models;

/// <summary>
/// EvPos product group row (table URUNGRUBU).
/// </summary>
public class UrunGrubu
{
    public int? id { get; set; }
    public string grupadi { get; set; } = string.Empty;
    public bool? durum { get; set; }
    public int? ParentId { get; set; }
}
