/*
 * Replaces the campaign usage rows recorded for one source, identified by source type code plus
 * source id, and keeps each coupon's usage counter in step. ReplaceUsagesAsync loads the old rows
 * and gives one use back to each distinct coupon they carried. It then marks those rows for
 * removal, checks the requested coupon, adds one row per request item, and charges that coupon
 * once. Everything is committed by one SaveChangesAsync on a short-lived context. GetUsagesAsync
 * reads the same rows back as DTOs.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignUsages;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Services;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;
using Microsoft.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore.Repositories;

public class CampaignUsagePersistenceService : ICampaignUsagePersistenceService
{
    /// <summary>
    /// Resolved from HostManager on every access; each method creates its own context from it and
    /// disposes it when done.
    /// </summary>
    private IGenericDbContextFactory<CampaignsDbContext> ContextFactory =>
        HostManager.GetRequiredService<IGenericDbContextFactory<CampaignsDbContext>>();

    public async Task<ServiceResponse<bool>> ReplaceUsagesAsync(CampaignUsagePersistenceRequest request)
    {
        try
        {
            // Inside the try, so a null request comes back as a failed response rather than an
            // exception.
            ArgumentNullException.ThrowIfNull(request);
            using var context = ContextFactory.CreateDbContext();
            var existingUsages = await context.Set<CampaignUsageEntity>()
                .Where(x => x.SourceTypeCode == request.SourceTypeCode && x.SourceId == request.SourceId)
                .ToListAsync();

            // Distinct ignoring case, so three old rows carrying the same code give back only one
            // use.
            var previousCouponCodes = existingUsages
                .Where(x => !string.IsNullOrWhiteSpace(x.CouponCode))
                .Select(x => x.CouponCode!)
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();

            foreach (var couponCode in previousCouponCodes)
            {
                var coupon = await context.Set<CampaignCouponEntity>()
                    .FirstOrDefaultAsync(x => x.Code == couponCode);
                // A coupon that no longer exists or already sits at zero is skipped, so the
                // counter never goes below zero.
                if (coupon?.UsageCount > 0)
                {
                    coupon.UsageCount--;
                }
            }

            // RemoveRange only marks the rows; they are deleted at SaveChangesAsync.
            if (existingUsages.Count > 0)
            {
                context.Set<CampaignUsageEntity>().RemoveRange(existingUsages);
            }

            // Trimmed and upper-cased, so " save10 " is looked up as "SAVE10".
            var normalizedCouponCode = request.CouponCode?.Trim().ToUpperInvariant();
            var coupon2 = string.IsNullOrWhiteSpace(normalizedCouponCode)
                ? null
                : await context.Set<CampaignCouponEntity>()
                    .FirstOrDefaultAsync(x => x.Code == normalizedCouponCode);
            // A coupon is tracked only when some item belongs to its campaign and that campaign
            // has a "CouponCode" condition; the condition query runs only after the item check
            // passes.
            var hasCampaignConditions = coupon2 != null && (request.Items ?? []).Any(x => x.CampaignId == coupon2.CampaignId) &&
                await context.Set<CampaignConditionEntity>()
                    .AnyAsync(x => x.CampaignId == coupon2.CampaignId && x.ConditionTypeCode == "CouponCode");
            var shouldTrackCoupon = coupon2 != null && hasCampaignConditions;
            // The same tracked coupon entity was already decremented above, so re-saving a source
            // with its coupon at 5 of 5 drops the count to 4, passes, and ends at 5 again.
            if (shouldTrackCoupon && !IsCouponUsable(coupon2!, request.UsageDate))
            {
                // Returns before SaveChangesAsync, so the pending removals and decrements are
                // dropped with the context.
                return ServiceResponseBuilder.Failure<bool>("Coupon is no longer valid.");
            }

            foreach (var item in request.Items ?? [])
            {
                // The coupon code goes only on rows of the coupon's campaign, and an
                // ApplicationCount of zero or less is stored as 1.
                context.Set<CampaignUsageEntity>().Add(new CampaignUsageEntity
                {
                    CampaignId = item.CampaignId,
                    CampaignCode = item.CampaignCode,
                    CampaignName = item.CampaignName,
                    SourceTypeCode = request.SourceTypeCode,
                    SourceId = request.SourceId,
                    SourceLineId = item.SourceLineId,
                    CustomerId = request.CustomerId,
                    CouponCode = shouldTrackCoupon && item.CampaignId == coupon2!.CampaignId ? normalizedCouponCode : null,
                    UsageDate = request.UsageDate,
                    DiscountAmount = item.DiscountAmount,
                    ApplicationCount = item.ApplicationCount > 0 ? item.ApplicationCount : 1,
                    GiftProductId = item.GiftProductId,
                    AppliedByUserId = request.AppliedByUserId
                });
            }

            if (shouldTrackCoupon)
            {
                // One increment per request, however many items belong to the coupon's campaign.
                coupon2!.UsageCount++;
            }

            await context.SaveChangesAsync();
            return ServiceResponseBuilder.FromResult(true);
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromException<bool>(ex);
        }
    }

    /// <summary>
    /// Sorted by campaign name, then Id as a tie-breaker; unlike ReplaceUsagesAsync, exceptions
    /// propagate to the caller.
    /// </summary>
    public async Task<ServiceResponse<List<CampaignUsageDto>>> GetUsagesAsync(string sourceTypeCode, Guid sourceId)
    {
        using var context = ContextFactory.CreateDbContext();
        var usages = await context.Set<CampaignUsageEntity>()
            .Where(x => x.SourceTypeCode == sourceTypeCode && x.SourceId == sourceId)
            .OrderBy(x => x.CampaignName)
            .ThenBy(x => x.Id)
            .ToListAsync();
        return ServiceResponseBuilder.FromResult(usages.Select(x => x.EntityToModel(new CampaignUsageDto())).ToList());
    }

    /// <summary>
    /// Requires an "Active" status in any case; dates compare by day only, so both end days count,
    /// and a null MaxUsageCount means unlimited, otherwise UsageCount must stay strictly below it.
    /// </summary>
    private static bool IsCouponUsable(CampaignCouponEntity coupon, DateTime usageDate)
    {
        if (!string.Equals(coupon.CouponStatu, "Active", StringComparison.OrdinalIgnoreCase))
        {
            return false;
        }

        if (coupon.StartDate.HasValue && coupon.StartDate.Value.Date > usageDate.Date)
        {
            return false;
        }

        if (coupon.EndDate.HasValue && coupon.EndDate.Value.Date < usageDate.Date)
        {
            return false;
        }

        return !coupon.MaxUsageCount.HasValue || coupon.UsageCount < coupon.MaxUsageCount.Value;
    }
}
