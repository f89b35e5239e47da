/*
 * Entity Framework repository for campaign conditions built on the generic repository base. The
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

public class EfCampaignConditionRepository :
    ZalnoRenRepository<CampaignConditionEntity, Guid>,
    ICampaignConditionRepository
{
    private IGenericDbContextFactory<CampaignsDbContext> ContextFactory =>
        HostManager.GetRequiredService<IGenericDbContextFactory<CampaignsDbContext>>();

    public EfCampaignConditionRepository()
    {
        SetDbContext(ContextFactory.CreateDbContext());
    }

    /// <summary>
    /// Lists one campaign's conditions ordered by group number, then condition type code, or an
    /// empty list.
    /// </summary>
    public async Task<List<CampaignConditionEntity>> GetByCampaignIdAsync(Guid campaignId)
    {
        using var context = ContextFactory.CreateDbContext();
        return await context.Set<CampaignConditionEntity>()
            .Where(x => x.CampaignId == campaignId)
            .OrderBy(x => x.GroupNo)
            .ThenBy(x => x.ConditionTypeCode)
            .ToListAsync();
    }
}
