/*
 * Entity Framework repository for campaign actions built on the generic repository base. The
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

public class EfCampaignActionRepository :
    ZalnoRenRepository<CampaignActionEntity, Guid>,
    ICampaignActionRepository
{
    private IGenericDbContextFactory<CampaignsDbContext> ContextFactory =>
        HostManager.GetRequiredService<IGenericDbContextFactory<CampaignsDbContext>>();

    public EfCampaignActionRepository()
    {
        SetDbContext(ContextFactory.CreateDbContext());
    }

    /// <summary>
    /// Lists one campaign's actions ordered by action type code, or an empty list when it has none.
    /// </summary>
    public async Task<List<CampaignActionEntity>> GetByCampaignIdAsync(Guid campaignId)
    {
        using var context = ContextFactory.CreateDbContext();
        return await context.Set<CampaignActionEntity>()
            .Where(x => x.CampaignId == campaignId)
            .OrderBy(x => x.ActionTypeCode)
            .ToListAsync();
    }
}
