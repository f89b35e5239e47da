/*
 * Declares the campaign condition service: generic create, update and read operations keyed by
 * Guid, plus listing the conditions of a single campaign.
 */
using Obmerio.Core.Data;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignConditions
{
    public interface ICampaignConditionAppService : IAppService<CreateCampaignConditionInput, UpdateCampaignConditionInput, CampaignConditionDto, Guid>
    {
        Task<ServiceResponse<List<CampaignConditionDto>>> GetByCampaignIdAsync(Guid campaignId);
    }
}
