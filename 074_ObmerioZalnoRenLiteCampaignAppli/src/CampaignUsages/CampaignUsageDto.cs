/*
 * Describes one recorded use of a campaign. It names the campaign by id, code and name, and the
 * source by a type code, an id and an optional line id. It also holds an optional customer, coupon
 * code, gift product and applying user, plus the usage date, discount amount and application
 * count. Every property except InternalId stores its value through the base class's SetProperty,
 * passing its backing field by reference; InternalId is a plain auto-property.
 */
using System;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignUsages
{
    public class CampaignUsageDto : ValidatableDto<Guid>
    {
        public int InternalId { get; set; }

        private Guid campaignId;
        public Guid CampaignId
        {
            get => campaignId;
            set => SetProperty(ref campaignId, value);
        }

        private string campaignCode;
        public string CampaignCode
        {
            get => campaignCode;
            set => SetProperty(ref campaignCode, value);
        }

        private string campaignName;
        public string CampaignName
        {
            get => campaignName;
            set => SetProperty(ref campaignName, value);
        }

        private string sourceTypeCode;
        public string SourceTypeCode
        {
            get => sourceTypeCode;
            set => SetProperty(ref sourceTypeCode, value);
        }

        private Guid sourceId;
        public Guid SourceId
        {
            get => sourceId;
            set => SetProperty(ref sourceId, value);
        }

        /// <summary>
        /// Nullable and null by default, so a usage can carry no line at all, whereas the
        /// non-nullable SourceId defaults to Guid.Empty when never assigned.
        /// </summary>
        private Guid? sourceLineId;
        public Guid? SourceLineId
        {
            get => sourceLineId;
            set => SetProperty(ref sourceLineId, value);
        }

        private Guid? customerId;
        public Guid? CustomerId
        {
            get => customerId;
            set => SetProperty(ref customerId, value);
        }

        private string couponCode;
        public string CouponCode
        {
            get => couponCode;
            set => SetProperty(ref couponCode, value);
        }

        private DateTime usageDate;
        public DateTime UsageDate
        {
            get => usageDate;
            set => SetProperty(ref usageDate, value);
        }

        /// <summary>
        /// A decimal, so amounts keep exact base-10 values; it stays 0 when not assigned.
        /// </summary>
        private decimal discountAmount;
        public decimal DiscountAmount
        {
            get => discountAmount;
            set => SetProperty(ref discountAmount, value);
        }

        private Guid? giftProductId;
        public Guid? GiftProductId
        {
            get => giftProductId;
            set => SetProperty(ref giftProductId, value);
        }

        private Guid? appliedByUserId;
        public Guid? AppliedByUserId
        {
            get => appliedByUserId;
            set => SetProperty(ref appliedByUserId, value);
        }

        /// <summary>
        /// Starts at 1 rather than the int default of 0, so a new usage counts as a single
        /// application unless a caller sets another value.
        /// </summary>
        private int applicationCount = 1;
        public int ApplicationCount
        {
            get => applicationCount;
            set => SetProperty(ref applicationCount, value);
        }
    }
}
