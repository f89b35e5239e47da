/*
 * Fixes the generic campaign service to concrete input and DTO types and adds a query for
 * published campaigns, mapping repository entities to CampaignDto; the repository goes to the base
 * class and is also kept here for that query.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Campaigns;

public class CampaignAppService : CampaignAppService<CreateCampaignInput, UpdateCampaignInput, CampaignDto>, ICampaignAppService
{
    /// <summary>
    /// Same instance as the one given to the base constructor.
    /// </summary>
    private readonly ICampaignRepository campaignRepository;

    public CampaignAppService(ICampaignRepository campaignRepository) : base(campaignRepository)
    {
        this.campaignRepository = campaignRepository;
    }

    public async Task<ServiceResponse<List<CampaignDto>>> GetPublishedCampaignsAsync()
    {
        var campaigns = await campaignRepository.GetPublishedCampaignsAsync();
        // A null repository result yields an empty list, and IsSuccess is set to true with no
        // message fields filled in.
        var response = new ServiceResponse<List<CampaignDto>>
        {
            IsSuccess = true,
            Data = campaigns?.Select(e => e.EntityToModel(new CampaignDto())).ToList() ?? []
        };

        return response;
    }
}
