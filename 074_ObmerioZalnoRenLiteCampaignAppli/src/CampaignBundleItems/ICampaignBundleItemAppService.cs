/*
 * Declares the bundle item service: the generic create, update and read contract keyed by Guid,
 * plus retrieval of all bundle items for one campaign.
 */
using Obmerio.Core.Data;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignBundleItems
{
    public interface ICampaignBundleItemAppService : IAppService<CreateCampaignBundleItemInput, UpdateCampaignBundleItemInput, CampaignBundleItemDto, Guid>
    {
        Task<ServiceResponse<List<CampaignBundleItemDto>>> GetByCampaignIdAsync(Guid campaignId);
    }
}
