using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;

namespace Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore.Repositories;

/// <summary>
/// Ödül/kampanya motoru Campaign Entity Framework Core Repository sınıfıdır.
/// </summary>
public class EfCampaignRepository : ZalnoRenRepository<CampaignEntity, Guid>, ICampaignRepository
{
    #region EntityFrameworkCore

    /// <summary>
    /// Resolved from the host on every access, so each read may return the registered factory anew
    /// rather than a cached instance.
    /// </summary>
    private IGenericDbContextFactory<CampaignsDbContext> ContextFactory => HostManager.GetRequiredService<IGenericDbContextFactory<CampaignsDbContext>>();

    #endregion

    /// <summary>
    /// Ödül/kampanya motoru Campaign Entity Framework Core Repository constructor metodudur.
    /// </summary>
    public EfCampaignRepository()
        : base()
    {
        // The base repository's own operations use this context; the query methods below open
        // separate short-lived contexts instead.
        SetDbContext(ContextFactory.CreateDbContext());
    }

    #region Repositories

    private ICampaignUsageRepository EfCampaignUsageRepository => HostManager.GetRequiredService<ICampaignUsageRepository>();

    #endregion

    #region Service Methods

    /// <summary>
    /// Ödül/kampanya motoru Campaign yayında ve başlangıç bitiş tarihleri içinde olan kampanyalari getir sonucunu döndürür.
    /// </summary>
    public async Task<List<CampaignEntity>> GetPublishedCampaignsAsync()
    {
        using var context = ContextFactory.CreateDbContext();

        // Date-only local value, so a campaign ending today stays listed for the whole day and one
        // starting today is included from midnight.
        var today = DateTime.Today;

        // A null end date means open-ended. Ties in priority are broken by name so the order is
        // stable between calls.
        return await context.Set<CampaignEntity>()
            .Where(x =>
                x.CampaignStatu == "Published" &&
                x.StartDate <= today &&
                (!x.EndDate.HasValue || x.EndDate.Value >= today))
            .OrderBy(x => x.Priority)
            .ThenBy(x => x.Name)
            .ToListAsync();
    }

    /// <summary>
    /// Ödül/kampanya motoru Campaign kaydına bağlı Campaign Usage kayıtları varsa silmeyi engelleyen Before Delete işlemini gerçekleştirir.
    /// </summary>
    public override async Task<ServiceResponse<bool>> OnBeforeDelete(Guid id)
    {
        // Checked through the usage repository, which runs on its own context, not on this
        // repository's context.
        var usageAny = await EfCampaignUsageRepository.AnyAsync(x => x.CampaignId == id);

        // If the lookup itself fails, that failure is passed on with a false result rather than
        // allowing the delete.
        if (!usageAny.TryGetData(out var usageAnyResponse))
        {
            return ServiceResponseBuilder.FromResult<bool>(usageAny, false);
        }

        if (usageAnyResponse)
        {
            // Any single usage blocks deletion; the campaign id goes into the detail text for
            // diagnosis.
            return ServiceResponseBuilder.Failure<bool>(
                L["RecordCantBeDeletedBecauseAssociatedRecordsExistMessage"],
                null,
                $"Found campaign usages with CampaignId={id}"
            );
        }

        return await base.OnBeforeDelete(id);
    }
    #endregion
}
