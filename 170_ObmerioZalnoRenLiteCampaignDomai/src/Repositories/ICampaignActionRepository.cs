using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;

/// <summary>
/// Storage of campaign actions, with the list of one campaign's actions.
/// </summary>
public interface ICampaignActionRepository : IRepository<CampaignActionEntity, Guid>
{
    Task<List<CampaignActionEntity>> GetByCampaignIdAsync(Guid campaignId);
}
