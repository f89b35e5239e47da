using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignGiftProducts;

/// <summary>
/// Products a campaign gives away (gift actions and buy-one-get-one-free bundle products), with
/// their code and name, so gift rows saved without a ProductId can be matched by code.
/// </summary>
public interface ICampaignGiftProductAppService
{
    Task<ServiceResponse<List<CampaignGiftProductDto>>> GetListAsync(Guid campaignId);
}

public class CampaignGiftProductDto
{
    public Guid? ProductId { get; set; }
    public string? ProductCode { get; set; }
    public string? ProductName { get; set; }
}
