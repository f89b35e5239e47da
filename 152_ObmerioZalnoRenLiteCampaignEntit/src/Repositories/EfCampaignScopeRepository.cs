using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;

namespace Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore.Repositories;

/// <summary>
/// Ödül/kampanya motoru Campaign Scope Entity Framework Core Repository sınıfıdır.
/// </summary>
public class EfCampaignScopeRepository : ZalnoRenRepository<CampaignScopeEntity, Guid>, ICampaignScopeRepository
{
    #region EntityFrameworkCore

    /// <summary>
    /// Looked up from the host each time it is read; the constructor and every query call this
    /// getter separately.
    /// </summary>
    private IGenericDbContextFactory<CampaignsDbContext> ContextFactory => HostManager.GetRequiredService<IGenericDbContextFactory<CampaignsDbContext>>();

    #endregion

    /// <summary>
    /// Ödül/kampanya motoru Campaign Scope Entity Framework Core Repository constructor metodudur.
    /// </summary>
    public EfCampaignScopeRepository()
        : base()
    {
        // This context backs the inherited base operations; the query below does not use it.
        SetDbContext(ContextFactory.CreateDbContext());
    }

    #region Service Methods

    /// <summary>
    /// Ödül/kampanya motoru Campaign Scope kampanyaya göre getir sonucunu döndürür.
    /// </summary>
    public async Task<List<CampaignScopeEntity>> GetByCampaignIdAsync(Guid campaignId)
    {
        // A fresh context per call, disposed on return, so results are not tracked by the
        // repository's long-lived context.
        using var context = ContextFactory.CreateDbContext();

        // An unknown campaign id yields an empty list, not an error.
        return await context.Set<CampaignScopeEntity>()
            .Where(x => x.CampaignId == campaignId)
            .OrderBy(x => x.ScopeTypeCode)
            .ToListAsync();
    }
    #endregion
}
