/*
 * Defines the relational mapping for the seven campaign entity types. Each entity gets the shared
 * Defaults for a Guid key, then its lookup indexes and decimal precisions. Every child entity is
 * linked to CampaignEntity through CampaignId without a collection navigation on the campaign
 * side. Deleting a campaign removes its scopes, conditions, actions, bundle items and coupons, but
 * the database refuses the delete while usage rows still reference it. CampaignsDbContext calls
 * this from OnModelCreating.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore;

public static class ZalnoRenDbContextModelBuilderExtensions
{
    public static void ConfigureCampaign(
        this ModelBuilder builder)
    {
        builder.Entity<CampaignEntity>(b =>
        {
            b.Defaults<CampaignEntity, Guid>();

            // Unique index: saving a second campaign with the same Code fails at the database.
            b.HasIndex(x => x.Code).IsUnique();
            b.HasIndex(x => x.Name);
            b.HasIndex(x => x.CampaignStatu);
            b.HasIndex(x => x.CampaignTypeCode);
            // Composite index on StartDate then EndDate, which helps queries that filter on
            // StartDate, alone or together with EndDate.
            b.HasIndex(x => new { x.StartDate, x.EndDate });
        });

        builder.Entity<CampaignScopeEntity>(b =>
        {
            b.Defaults<CampaignScopeEntity, Guid>();

            b.HasIndex(x => x.CampaignId);
            // Column order matters here: the index serves lookups by ScopeTypeCode, then narrows
            // by target type and id.
            b.HasIndex(x => new { x.ScopeTypeCode, x.TargetEntityType, x.TargetEntityId });

            // WithMany() without an argument declares the one-to-many link with no collection on
            // CampaignEntity. Cascade deletes the scopes together with their campaign.
            b.HasOne<CampaignEntity>(x => x.Campaign)
                .WithMany()
                .HasForeignKey(x => x.CampaignId)
                .OnDelete(DeleteBehavior.Cascade);
        });

        builder.Entity<CampaignConditionEntity>(b =>
        {
            b.Defaults<CampaignConditionEntity, Guid>();

            b.HasIndex(x => x.CampaignId);
            // Precision 18 with scale 4 allows 14 integer digits and 4 decimals, so a value such
            // as 12.34567 is not stored exactly.
            b.Property(x => x.ValueDecimal).HasPrecision(18, 4);

            b.HasOne<CampaignEntity>(x => x.Campaign)
                .WithMany()
                .HasForeignKey(x => x.CampaignId)
                .OnDelete(DeleteBehavior.Cascade);
        });

        builder.Entity<CampaignActionEntity>(b =>
        {
            b.Defaults<CampaignActionEntity, Guid>();

            b.HasIndex(x => x.CampaignId);
            b.Property(x => x.ValueDecimal).HasPrecision(18, 4);
            b.Property(x => x.MaxDiscountAmount).HasPrecision(18, 4);

            b.HasOne<CampaignEntity>(x => x.Campaign)
                .WithMany()
                .HasForeignKey(x => x.CampaignId)
                .OnDelete(DeleteBehavior.Cascade);
        });

        builder.Entity<CampaignBundleItemEntity>(b =>
        {
            b.Defaults<CampaignBundleItemEntity, Guid>();

            b.HasIndex(x => x.CampaignId);
            b.HasIndex(x => new { x.TargetEntityType, x.TargetEntityId });
            b.Property(x => x.RequiredQuantity).HasPrecision(18, 4);

            b.HasOne<CampaignEntity>(x => x.Campaign)
                .WithMany()
                .HasForeignKey(x => x.CampaignId)
                .OnDelete(DeleteBehavior.Cascade);
        });

        builder.Entity<CampaignCouponEntity>(b =>
        {
            b.Defaults<CampaignCouponEntity, Guid>();

            // Coupon codes are unique across all campaigns, not only within one campaign.
            b.HasIndex(x => x.Code).IsUnique();
            // Serves lookups of a campaign's coupons filtered by status.
            b.HasIndex(x => new { x.CampaignId, x.CouponStatu });

            b.HasOne<CampaignEntity>(x => x.Campaign)
                .WithMany()
                .HasForeignKey(x => x.CampaignId)
                .OnDelete(DeleteBehavior.Cascade);
        });

        builder.Entity<CampaignUsageEntity>(b =>
        {
            b.Defaults<CampaignUsageEntity, Guid>();

            b.HasIndex(x => x.CampaignId);
            b.HasIndex(x => new { x.SourceTypeCode, x.SourceId });
            // Indexes the coupon code on usage rows so usages can be found by code without joining
            // to coupons.
            b.HasIndex(x => x.CouponCode);
            b.Property(x => x.DiscountAmount).HasPrecision(18, 4);

            // Restrict, unlike the cascades above: a campaign cannot be deleted while usage rows
            // reference it, so the usage history outlives any cleanup of a campaign's other child
            // rows.
            b.HasOne<CampaignEntity>(x => x.Campaign)
                .WithMany()
                .HasForeignKey(x => x.CampaignId)
                .OnDelete(DeleteBehavior.Restrict);
        });
    }
}
