/*
 * One EvPos customer transaction row. Every column except id is nullable, and the two amounts borc
 * and alacak are separate nullable decimals.
 */
namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Models;

/// <summary>
/// EvPos customer transaction row (table CARIISLEM).
/// </summary>
public class CariIslem
{
    public int id { get; set; }
    public int? cariid { get; set; }
    public string? islemtipi { get; set; }
    public DateTime? tarih { get; set; }
    public string? belgeno { get; set; }
    public int? fisid { get; set; }
    public decimal? borc { get; set; }
    public decimal? alacak { get; set; }
    public string? aciklama { get; set; }
}
