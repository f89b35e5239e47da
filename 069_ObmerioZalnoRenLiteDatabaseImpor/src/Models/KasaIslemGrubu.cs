namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Models;

/// <summary>
/// EvPos cash transaction group row (table KASAISLEMGRUBU).
/// </summary>
public class KasaIslemGrubu
{
    public int id { get; set; }
    public string grupadi { get; set; } = string.Empty;
}
