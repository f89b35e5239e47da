namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Models;

/// <summary>
/// EvPos note row (table NOTLAR).
/// </summary>
public class Notlar
{
    public int id { get; set; }
    public string? aciklama { get; set; }
}
