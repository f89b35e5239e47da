/*
 * One EvPos user row, read during import. The four leading members are id and three nullable
 * strings; songiris is also held as text, not a DateTime. They are followed by 23 non-nullable
 * bool flags.
 */
namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Models;

/// <summary>
/// EvPos user row (table KULLANICI) with one permission flag per screen.
/// </summary>
public class Kullanici
{
    public int id { get; set; }
    public string? kullaniciadi { get; set; }
    public string? parola { get; set; }
    public string? songiris { get; set; }
    /// <summary>
    /// From here to the end every member is a plain bool, so a flag that is never assigned stays
    /// false rather than null.
    /// </summary>
    public bool ayarlar { get; set; }
    public bool uruntanimlari { get; set; }
    public bool urungruplari { get; set; }
    public bool caritanimlari { get; set; }
    public bool cariislemleri { get; set; }
    public bool kullanicitanimlari { get; set; }
    public bool kasatanimlari { get; set; }
    public bool kasaislemleri { get; set; }
    public bool perakendesatis { get; set; }
    public bool faturalar { get; set; }
    public bool stokdurumu { get; set; }
    public bool satisraporlari { get; set; }
    public bool rehber { get; set; }
    public bool notlar { get; set; }
    public bool guncelleme { get; set; }
    public bool faturaekle { get; set; }
    public bool faturaduzelt { get; set; }
    public bool faturasil { get; set; }
    public bool faturayazdir { get; set; }
    public bool satirsil { get; set; }
    public bool fiyatdegistir { get; set; }
    public bool indirim { get; set; }
    public bool fiyat1fiyat2 { get; set; }
}
