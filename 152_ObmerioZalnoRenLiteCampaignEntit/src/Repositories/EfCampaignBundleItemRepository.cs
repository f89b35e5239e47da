/*
 * Entity Framework repository for campaign bundle items built on the generic repository base. The
 * constructor gives the base a context from the factory, while GetByCampaignIdAsync opens its own
 * short-lived context.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Microsoft.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore.Repositories;

public class EfCampaignBundleItemRepository :
    ZalnoRenRepository<CampaignBundleItemEntity, Guid>,
    ICampaignBundleItemRepository
{
    private IGenericDbContextFactory<CampaignsDbContext> ContextFactory =>
        HostManager.GetRequiredService<IGenericDbContextFactory<CampaignsDbContext>>();

    public EfCampaignBundleItemRepository()
    {
        SetDbContext(ContextFactory.CreateDbContext());
    }

    /// <summary>
    /// Lists one campaign's bundle items ordered by target entity type, then target entity id, or
    /// an empty list.
    /// </summary>
    public async Task<List<CampaignBundleItemEntity>> GetByCampaignIdAsync(Guid campaignId)
    {
        using var context = ContextFactory.CreateDbContext();
        return await context.Set<CampaignBundleItemEntity>()
            .Where(x => x.CampaignId == campaignId)
            .OrderBy(x => x.TargetEntityType)
            .ThenBy(x => x.TargetEntityId)
            .ToListAsync();
    }
}
