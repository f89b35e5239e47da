/*
 * Declares coupon operations outside the generic service contract. It lists a campaign's coupons,
 * generates a batch from a count, prefix, code length and optional usage limit and date range, and
 * sets one coupon's status code.
 */
using Obmerio.Core.Data;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignCoupons
{
    public interface ICampaignCouponAppService
    {
        Task<ServiceResponse<List<CampaignCouponDto>>> GetByCampaignIdAsync(Guid campaignId);
        Task<ServiceResponse<List<CampaignCouponDto>>> GenerateAsync(Guid campaignId, int count, string prefix, int codeLength, int? maxUsageCount, DateTime? startDate, DateTime? endDate);
        Task<ServiceResponse<bool>> SetStatuAsync(Guid couponId, string couponStatu);
    }
}
