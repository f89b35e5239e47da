/*
 * Entity Framework Core context with one DbSet for each campaign entity type. The mapping itself
 * is delegated to the ConfigureCampaign model builder extension.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore;

public class CampaignsDbContext : DbContext
{
    /// <summary>
    /// The null! initialisers only satisfy nullable analysis. DbContext assigns every DbSet
    /// property when the context is constructed.
    /// </summary>
    public DbSet<CampaignEntity> Campaigns { get; set; } = null!;
    public DbSet<CampaignScopeEntity> CampaignScopes { get; set; } = null!;
    public DbSet<CampaignConditionEntity> CampaignConditions { get; set; } = null!;
    public DbSet<CampaignActionEntity> CampaignActions { get; set; } = null!;
    public DbSet<CampaignBundleItemEntity> CampaignBundleItems { get; set; } = null!;
    public DbSet<CampaignCouponEntity> CampaignCoupons { get; set; } = null!;
    public DbSet<CampaignUsageEntity> CampaignUsages { get; set; } = null!;

    /// <summary>
    /// Takes the non-generic options type, so it accepts the typed options built by
    /// CampaignsDbContextFactory.
    /// </summary>
    public CampaignsDbContext(DbContextOptions options) : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Base configuration runs first, so the campaign mapping applied next is layered on top of
        // it.
        base.OnModelCreating(modelBuilder);

        modelBuilder.ConfigureCampaign();
    }
}
