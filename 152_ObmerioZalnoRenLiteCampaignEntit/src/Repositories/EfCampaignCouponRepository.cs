/*
 * Stores and issues campaign coupons. GenerateAsync builds the requested number of new codes, each
 * a prefix plus random characters from a cryptographic generator. It keeps every code distinct
 * from all stored codes and from the rest of the batch, then saves the batch in one call.
 * SetStatuAsync changes one coupon's status, and GetByCampaignIdAsync lists a campaign's coupons
 * by code, each on its own short-lived context.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Microsoft.EntityFrameworkCore;
using System.Security.Cryptography;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore.Repositories;

public class EfCampaignCouponRepository :
    ZalnoRenRepository<CampaignCouponEntity, Guid>,
    ICampaignCouponRepository
{
    private IGenericDbContextFactory<CampaignsDbContext> ContextFactory =>
        HostManager.GetRequiredService<IGenericDbContextFactory<CampaignsDbContext>>();

    /// <summary>
    /// 32 characters that leave out I, O, 0 and 1, which are easy to mix up when read or typed.
    /// </summary>
    private const string CouponCharacters = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";

    public EfCampaignCouponRepository()
    {
        SetDbContext(ContextFactory.CreateDbContext());
    }

    public async Task<List<CampaignCouponEntity>> GetByCampaignIdAsync(Guid campaignId)
    {
        using var context = ContextFactory.CreateDbContext();
        return await context.Set<CampaignCouponEntity>()
            .Where(x => x.CampaignId == campaignId)
            .OrderBy(x => x.Code)
            .ToListAsync();
    }

    public async Task<List<CampaignCouponEntity>> GenerateAsync(
        Guid campaignId,
        int count,
        string prefix,
        int codeLength,
        int? maxUsageCount,
        DateTime? startDate,
        DateTime? endDate)
    {
        // Bad input returns an empty list without touching the database.
        if (campaignId == Guid.Empty || count <= 0 || codeLength <= 0)
        {
            return [];
        }

        using var context = ContextFactory.CreateDbContext();
        // A null prefix becomes empty; "ab" with length 6 gives 8-character codes starting "AB".
        var normalizedPrefix = prefix?.Trim().ToUpperInvariant()??string.Empty;
        // Loads codes from every campaign, so new codes are unique across the whole table,
        // compared ignoring case.
        var existingCodes = (await context.Set<CampaignCouponEntity>().Select(x => x.Code).ToListAsync())
            .ToHashSet(StringComparer.OrdinalIgnoreCase);
        var coupons = new List<CampaignCouponEntity>();

        while (coupons.Count < count)
        {
            var code = normalizedPrefix + CreateRandomCode(codeLength);
            // HashSet.Add returns false for a code already stored or already drawn in this batch,
            // and that draw is retried.
            if (!existingCodes.Add(code))
            {
                continue;
            }

            coupons.Add(new CampaignCouponEntity
            {
                CampaignId = campaignId,
                Code = code,
                MaxUsageCount = maxUsageCount,
                StartDate = startDate,
                EndDate = endDate
            });
        }

        context.Set<CampaignCouponEntity>().AddRange(coupons);
        await context.SaveChangesAsync();
        return coupons;
    }

    /// <summary>
    /// An unknown coupon id returns silently; the status is stored as given, and IsCouponUsable
    /// later compares it to "Active" ignoring case.
    /// </summary>
    public async Task SetStatuAsync(Guid couponId, string couponStatu)
    {
        using var context = ContextFactory.CreateDbContext();
        var coupon = await context.Set<CampaignCouponEntity>()
            .FirstOrDefaultAsync(x => x.Id == couponId);
        if (coupon == null)
        {
            return;
        }

        coupon.CouponStatu = couponStatu;
        await context.SaveChangesAsync();
    }

    private static string CreateRandomCode(int codeLength)
    {
        var chars = new char[codeLength];
        for (var index = 0; index < chars.Length; index++)
        {
            // GetInt32(32) yields 0 to 31, so each character is drawn uniformly from the alphabet.
            chars[index] = CouponCharacters[RandomNumberGenerator.GetInt32(CouponCharacters.Length)];
        }

        return new string(chars);
    }
}
