/*
 * Passes the condition repository both to the generic base service and to its own field, then
 * answers a per-campaign lookup by mapping each returned entity into a new condition DTO.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignConditions;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.CampaignConditions;

public class CampaignConditionAppService :
    CampaignConditionAppService<CreateCampaignConditionInput, UpdateCampaignConditionInput, CampaignConditionDto>, ICampaignConditionAppService
{
    private readonly ICampaignConditionRepository campaignConditionRepository;

    public CampaignConditionAppService(ICampaignConditionRepository campaignConditionRepository) :
        base(campaignConditionRepository)
    {
        this.campaignConditionRepository = campaignConditionRepository;
    }

    public async Task<ServiceResponse<List<CampaignConditionDto>>> GetByCampaignIdAsync(Guid campaignId)
    {
        var entities = await campaignConditionRepository.GetByCampaignIdAsync(campaignId);

        return new ServiceResponse<List<CampaignConditionDto>>
        {
            IsSuccess = true,
            Data = entities?.Select(e => e.EntityToModel(new CampaignConditionDto())).ToList() ?? new()
        };
    }
}
