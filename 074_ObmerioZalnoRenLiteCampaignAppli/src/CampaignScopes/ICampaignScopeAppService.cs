/*
 * Declares the campaign scope service: the generic Guid-keyed create, update and read contract
 * plus a per-campaign scope lookup.
 */
using Obmerio.Core.Data;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignScopes
{
    public interface ICampaignScopeAppService : IAppService<CreateCampaignScopeInput, UpdateCampaignScopeInput, CampaignScopeDto, Guid>
    {
        Task<ServiceResponse<List<CampaignScopeDto>>> GetByCampaignIdAsync(Guid campaignId);
    }
}
