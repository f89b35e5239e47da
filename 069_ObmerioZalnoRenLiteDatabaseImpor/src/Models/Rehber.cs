/*
 * One EvPos address book row. Apart from id, all seven columns are nullable strings, so any of
 * them may be missing.
 */
namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Models;

/// <summary>
/// EvPos address book row (table REHBER).
/// </summary>
public class Rehber
{
    public int id { get; set; }
    public string? adsoyad { get; set; }
    public string? firmaadi { get; set; }
    public string? tel { get; set; }
    public string? cep { get; set; }
    public string? email { get; set; }
    public string? web { get; set; }
    public string? aciklama { get; set; }
}
