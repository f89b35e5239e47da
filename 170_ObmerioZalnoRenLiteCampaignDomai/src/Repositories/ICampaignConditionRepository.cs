using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;

/// <summary>
/// Storage of campaign conditions, with the list of one campaign's conditions.
/// </summary>
public interface ICampaignConditionRepository : IRepository<CampaignConditionEntity, Guid>
{
    Task<List<CampaignConditionEntity>> GetByCampaignIdAsync(Guid campaignId);
}
