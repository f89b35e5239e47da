using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;

/// <summary>
/// Usage records, listed per campaign or per source document (type code and id).
/// </summary>
public interface ICampaignUsageRepository : IRepository<CampaignUsageEntity, Guid>
{
    Task<List<CampaignUsageEntity>> GetByCampaignIdAsync(Guid campaignId);

    Task<List<CampaignUsageEntity>> GetBySourceAsync(string sourceTypeCode, Guid sourceId);
}
