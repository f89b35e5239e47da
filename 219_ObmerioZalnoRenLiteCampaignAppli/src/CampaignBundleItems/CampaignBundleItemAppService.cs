/*
 * Exposes campaign bundle items as DTOs: the generic operations come from the base class built
 * over the same repository, and one extra query returns all items of a single campaign.
 */
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignBundleItems;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.CampaignBundleItems;

public class CampaignBundleItemAppService : CampaignBundleItemAppService<
    CreateCampaignBundleItemInput, 
    UpdateCampaignBundleItemInput, 
    CampaignBundleItemDto>, 
    ICampaignBundleItemAppService
{
    private readonly ICampaignBundleItemRepository campaignBundleItemRepository;

    public CampaignBundleItemAppService(
        ICampaignBundleItemRepository campaignBundleItemRepository) 
        : base(campaignBundleItemRepository)
    {
        this.campaignBundleItemRepository = campaignBundleItemRepository;
    }

    public async Task<ServiceResponse<List<CampaignBundleItemDto>>> GetByCampaignIdAsync(Guid campaignId)
    {
        var items = await campaignBundleItemRepository.GetByCampaignIdAsync(campaignId);
        // Success is always reported here, and a null result from the repository becomes an empty
        // list rather than null Data, so callers can enumerate without a null check.
        return new ServiceResponse<List<CampaignBundleItemDto>>
        {
            IsSuccess = true,
            Data = items?.Select(e => e.EntityToModel(new CampaignBundleItemDto())).ToList() ?? 
                   new List<CampaignBundleItemDto>()
        };
    }
}
