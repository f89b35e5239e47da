/*
 * Declares the campaign action service: the generic create, update and read contract keyed by
 * Guid, plus a lookup of every action for one campaign.
 */
using Obmerio.Core.Data;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignActions
{
    public interface ICampaignActionAppService : IAppService<CreateCampaignActionInput, UpdateCampaignActionInput, CampaignActionDto, Guid>
    {
        Task<ServiceResponse<List<CampaignActionDto>>> GetByCampaignIdAsync(Guid campaignId);
    }
}
