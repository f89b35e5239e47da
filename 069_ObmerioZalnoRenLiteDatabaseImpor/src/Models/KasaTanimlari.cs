namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Models;

/// <summary>
/// EvPos cash register row (table KASATANIMLARI).
/// </summary>
public class KasaTanimlari
{
    public int id { get; set; }
    public string kasaadi { get; set; } = string.Empty;
}
