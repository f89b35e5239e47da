/*
 * Exposes campaign scope records through a service that passes the repository to its generic base
 * for the standard operations and keeps the same instance for a lookup by campaign id. That lookup
 * maps each returned entity into a new CampaignScopeDto.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignScopes;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.CampaignScopes;

/// <summary>
/// CampaignScope AppService. Standart CRUD servislerinin üzerine
/// campaignId parametreli okuma operasyonlarını ekler.
/// </summary>
public class CampaignScopeAppService : CampaignScopeAppService<
    CreateCampaignScopeInput,
    UpdateCampaignScopeInput,
    CampaignScopeDto>, ICampaignScopeAppService
{
    /// <summary>
    /// Same repository instance handed to the base constructor, kept here so GetByCampaignIdAsync
    /// can call the campaign-specific query.
    /// </summary>
    private readonly ICampaignScopeRepository campaignScopeRepository;

    public CampaignScopeAppService(ICampaignScopeRepository campaignScopeRepository)
        : base(campaignScopeRepository)
    {
        this.campaignScopeRepository = campaignScopeRepository;
    }

    /// <summary>
    /// Kampanyaya ait scope kayıtlarını getirir.
    /// </summary>
    public async Task<ServiceResponse<List<CampaignScopeDto>>> GetByCampaignIdAsync(Guid campaignId)
    {
        var entities = await campaignScopeRepository.GetByCampaignIdAsync(campaignId);

        // The response is always marked successful, and a null repository result becomes an empty
        // list rather than null Data.
        return new ServiceResponse<List<CampaignScopeDto>>
        {
            IsSuccess = true,
            Data = entities?.Select(e => e.EntityToModel(new CampaignScopeDto())).ToList()
                ?? new List<CampaignScopeDto>()
        };
    }
}
