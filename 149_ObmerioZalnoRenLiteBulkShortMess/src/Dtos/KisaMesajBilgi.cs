/*
 * Describes one customer's row in a bulk short message send: contact and status fields (codes with
 * display text), balance and last activity, and the message text with its send outcome.
 */
namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.Dtos;

public class KisaMesajBilgi
{
    public int MusteriId { get; set; }
    public string? MusteriAdi { get; set; }
    public string? TelefonNumarasi { get; set; }          
    public string? TelefonNumarasiTipi { get; set; }      
    public string? MusteriTipi { get; set; }              
    public string? MusteriTipiText { get; set; }
    public string? MusteriDurumu { get; set; }            
    public string? MusteriDurumuText { get; set; }

    public DateTime? SonAktiviteTarihi { get; set; }
    public decimal? Bakiye { get; set; }  
    
    public DateTime? SonGonderimDenemeTarihi { get; set; }
    public string MesajIcerigi { get; set; } = string.Empty;
    /// <summary>
    /// A new entry starts with SonucKodu "Waiting", while MesajIcerigi and Sonuc start empty, not
    /// null.
    /// </summary>
    public string SonucKodu { get; set; } = "Waiting";    
    public string Sonuc { get; set; } = string.Empty;     
}
