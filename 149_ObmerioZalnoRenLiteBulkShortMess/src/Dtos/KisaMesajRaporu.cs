/*
 * Pairs a count summary with the per-customer entries; both start empty and non-null.
 */
namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.Dtos;

public class KisaMesajRaporu
{
    public KisaMesajOzet Summary { get; set; } = new KisaMesajOzet();
    public List<KisaMesajBilgi> Items { get; set; } = new();
}
