/*
 * Plain data holder for one EvPos customer row, read during import. Apart from the integer id, all
 * 19 columns are nullable strings, so any of them may be missing in the source. grupadi is text
 * rather than a key, and the tax and bank columns are free text too.
 */
namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Models;

/// <summary>
/// EvPos customer row (table CARI).
/// </summary>
public class Cari
{
    public int id { get; set; }
    public string? carikodu { get; set; }
    public string? cariadi { get; set; }
    public string? grupadi { get; set; }
    public string? sirketunvani { get; set; }
    public string? ilgili { get; set; }
    public string? adres { get; set; }
    public string? tel { get; set; }
    public string? tel2 { get; set; }
    public string? cep { get; set; }
    public string? fax { get; set; }
    public string? email { get; set; }
    public string? web { get; set; }
    public string? vergino { get; set; }
    public string? vergidairesi { get; set; }
    public string? bankaadi { get; set; }
    public string? bankasube { get; set; }
    public string? bankahesapno { get; set; }
    public string? iban { get; set; }
    public string? notlar { get; set; }
}
