namespace Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;

/// <summary>
/// Campaign links of an invoice line that the invoice screen reads: a gift line of a campaign
/// still to be resolved by its part code, and the sell label of the line.
/// </summary>
public partial class AddOrEditInvoiceDetailDto
{
    public bool IsCampaignGift { get; set; }
    public Guid? CampaignId { get; set; }
    public string? PartCode { get; set; }
    public Guid? SellLabelId { get; set; }
}
