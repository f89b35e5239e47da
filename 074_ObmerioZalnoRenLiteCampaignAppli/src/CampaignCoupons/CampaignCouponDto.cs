/*
 * Holds one campaign coupon's data as a validatable DTO keyed by Guid, plus an integer InternalId
 * kept as a plain auto-property. Every other value lives in a private field and is written through
 * the base SetProperty helper along with the property's name, so all writes share one path.
 * CouponStatu starts as "Active", UsageCount starts at zero, and the dates and usage limit may
 * stay null.
 */
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignCoupons
{
    public class CampaignCouponDto : ValidatableDto<System.Guid>
    {
        public int InternalId { get; set; }

        private System.Guid campaignId;
        public System.Guid CampaignId
        {
            get => campaignId;
            set => SetProperty(ref campaignId, value, "CampaignId");
        }

        private string code;
        public string Code
        {
            get => code;
            set => SetProperty(ref code, value, "Code");
        }

        /// <summary>
        /// Nullable, unlike UsageCount, which is a plain int and reads 0 until it is set.
        /// </summary>
        private int? maxUsageCount;
        public int? MaxUsageCount
        {
            get => maxUsageCount;
            set => SetProperty(ref maxUsageCount, value, "MaxUsageCount");
        }

        private int usageCount;
        public int UsageCount
        {
            get => usageCount;
            set => SetProperty(ref usageCount, value, "UsageCount");
        }

        private System.DateTime? startDate;
        public System.DateTime? StartDate
        {
            get => startDate;
            set => SetProperty(ref startDate, value, "StartDate");
        }

        private System.DateTime? endDate;
        public System.DateTime? EndDate
        {
            get => endDate;
            set => SetProperty(ref endDate, value, "EndDate");
        }

        private string couponStatu = "Active";
        public string CouponStatu
        {
            get => couponStatu;
            set => SetProperty(ref couponStatu, value, "CouponStatu");
        }
    }
}
