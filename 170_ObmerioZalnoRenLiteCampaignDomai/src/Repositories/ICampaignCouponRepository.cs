using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;

/// <summary>
/// Coupon storage: listed per campaign, made in batches with unique codes, changed by status.
/// </summary>
public interface ICampaignCouponRepository : IRepository<CampaignCouponEntity, Guid>
{
    Task<List<CampaignCouponEntity>> GetByCampaignIdAsync(Guid campaignId);

    Task<List<CampaignCouponEntity>> GenerateAsync(Guid campaignId, int count, string prefix, int codeLength, int? maxUsageCount, DateTime? startDate, DateTime? endDate);

    Task SetStatuAsync(Guid couponId, string couponStatu);
}
