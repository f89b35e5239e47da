using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;

/// <summary>
/// Storage of campaign scopes, with the list of one campaign's scopes.
/// </summary>
public interface ICampaignScopeRepository : IRepository<CampaignScopeEntity, Guid>
{
    Task<List<CampaignScopeEntity>> GetByCampaignIdAsync(Guid campaignId);
}
