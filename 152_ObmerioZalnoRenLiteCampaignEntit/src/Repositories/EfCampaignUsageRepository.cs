using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;

namespace Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore.Repositories;

/// <summary>
/// Ödül/kampanya motoru Campaign Usage Entity Framework Core Repository sınıfıdır.
/// </summary>
public class EfCampaignUsageRepository : ZalnoRenRepository<CampaignUsageEntity, Guid>, ICampaignUsageRepository
{
    #region EntityFrameworkCore

    /// <summary>
    /// Looked up from the host on every read, so the constructor and each query resolve the factory
    /// separately.
    /// </summary>
    private IGenericDbContextFactory<CampaignsDbContext> ContextFactory => HostManager.GetRequiredService<IGenericDbContextFactory<CampaignsDbContext>>();

    #endregion

    /// <summary>
    /// Ödül/kampanya motoru Campaign Usage Entity Framework Core Repository constructor metodudur.
    /// </summary>
    public EfCampaignUsageRepository()
        : base()
    {
        // Context for the inherited base operations, including the AnyAsync that campaign deletion
        // relies on.
        SetDbContext(ContextFactory.CreateDbContext());
    }

    #region Service Methods

    /// <summary>
    /// Ödül/kampanya motoru Campaign Usage kampanyaya göre getir sonucunu döndürür.
    /// </summary>
    public async Task<List<CampaignUsageEntity>> GetByCampaignIdAsync(Guid campaignId)
    {
        // Separate disposable context per query; entities returned here are not tracked by the
        // base context.
        using var context = ContextFactory.CreateDbContext();

        // Newest usages first.
        return await context.Set<CampaignUsageEntity>()
            .Where(x => x.CampaignId == campaignId)
            .OrderByDescending(x => x.UsageDate)
            .ToListAsync();
    }

    /// <summary>
    /// Ödül/kampanya motoru Campaign Usage source göre getir sonucunu döndürür.
    /// </summary>
    public async Task<List<CampaignUsageEntity>> GetBySourceAsync(string sourceTypeCode, Guid sourceId)
    {
        // Both source type code and id must match; the same id under another type code is not
        // returned.
        using var context = ContextFactory.CreateDbContext();

        // Ordering by id after campaign name keeps rows with equal names in a fixed order.
        return await context.Set<CampaignUsageEntity>()
            .Where(x => x.SourceTypeCode == sourceTypeCode && x.SourceId == sourceId)
            .OrderBy(x => x.CampaignName)
            .ThenBy(x => x.Id)
            .ToListAsync();
    }
    #endregion
}
