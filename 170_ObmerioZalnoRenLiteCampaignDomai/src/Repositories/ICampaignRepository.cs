using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;

/// <summary>
/// Campaign storage; the published list holds campaigns in force today, by priority then name.
/// </summary>
public interface ICampaignRepository : IRepository<CampaignEntity, Guid>
{
    Task<List<CampaignEntity>> GetPublishedCampaignsAsync();
}
