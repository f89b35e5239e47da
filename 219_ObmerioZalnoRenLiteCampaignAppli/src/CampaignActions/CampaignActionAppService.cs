/*
 * Serves campaign actions by adding a campaign-scoped lookup to the generic base service. The
 * constructor gives the same repository to the base and keeps its own reference, so the campaign
 * query can reach the repository directly.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignActions;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.CampaignActions;

public class CampaignActionAppService :
    CampaignActionAppService<CreateCampaignActionInput, UpdateCampaignActionInput, CampaignActionDto>,
    ICampaignActionAppService
{
    private readonly ICampaignActionRepository campaignActionRepository;

    public CampaignActionAppService(ICampaignActionRepository campaignActionRepository) : base(campaignActionRepository)
    {
        this.campaignActionRepository = campaignActionRepository;
    }

    public async Task<ServiceResponse<List<CampaignActionDto>>> GetByCampaignIdAsync(Guid campaignId)
    {
        // The response always reports success. A null entity list becomes an empty list, so
        // callers never get null Data here.
        var entities = await campaignActionRepository.GetByCampaignIdAsync(campaignId);
        return new ServiceResponse<List<CampaignActionDto>>
        {
            IsSuccess = true,
            Data = entities?.Select(e => e.EntityToModel(new CampaignActionDto())).ToList() ?? new List<CampaignActionDto>()
        };
    }
}
