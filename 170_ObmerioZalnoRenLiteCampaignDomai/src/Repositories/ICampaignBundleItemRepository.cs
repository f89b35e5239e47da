using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;

/// <summary>
/// Storage of campaign bundle items, with the list of one campaign's bundle items.
/// </summary>
public interface ICampaignBundleItemRepository : IRepository<CampaignBundleItemEntity, Guid>
{
    Task<List<CampaignBundleItemEntity>> GetByCampaignIdAsync(Guid campaignId);
}
