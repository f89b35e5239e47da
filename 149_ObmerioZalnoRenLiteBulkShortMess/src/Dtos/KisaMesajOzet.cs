/*
 * Holds three integer counts for a message batch: total, succeeded and failed.
 */
namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.Dtos;

public class KisaMesajOzet
{
    public int Toplam { get; set; }
    public int Basarili { get; set; }
    public int Hata { get; set; }
}
