/*
 * Collects the fields for updating a campaign action, with the same defaults and validation rules
 * as the create input. InitializeAsync must run to assign ValidatorService. The rules for the
 * numeric value and the gift product switch on ActionTypeCode through two private predicates.
 * CampaignTypeCode and MaxDiscountAmount carry data but have no rules.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignActions
{
    public class UpdateCampaignActionInput : ValidatableDto<Guid>
    {
        private string actionTypeCode = "PercentageDiscount";
        private string targetLevelCode = "Document";
        private Guid campaignId;
        private decimal? valueDecimal;
        private Guid? giftProductId;
        private decimal? maxDiscountAmount;
        /// <summary>
        /// The AwayFromZero default keeps the rounding rule within the 30-character limit when the
        /// caller leaves it unset.
        /// </summary>
        private string roundingRuleCode = "AwayFromZero";
        private string campaignTypeCode;

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            InlineValidator<UpdateCampaignActionInput> linesvalidator = new InlineValidator<UpdateCampaignActionInput>();
            linesvalidator.RuleFor(x => x.CampaignId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CampaignId"]));
            linesvalidator.RuleFor(x => x.ActionTypeCode).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ActionTypeCode"]));
            linesvalidator.RuleFor(x => x.TargetLevelCode).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TargetLevelCode"]));
            // This rule is skipped for GiftProduct and BuyOneGetOneFree; every other action type,
            // even an unrecognised one, must supply ValueDecimal.
            linesvalidator.RuleFor(x => x.ValueDecimal).NotEmpty().When(x => RequiresValueDecimal(x.ActionTypeCode)).WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ValueDecimal"]));
            // Required only when ActionTypeCode is exactly GiftProduct; otherwise a gift product
            // id may be set or left null without error.
            linesvalidator.RuleFor(x => x.GiftProductId).NotEmpty().When(x => RequiresGiftProduct(x.ActionTypeCode)).WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["GiftProductId"]));
            linesvalidator.RuleFor(x => x.RoundingRuleCode).MaximumLength(30).WithMessage(string.Format(L["FieldMaxLengthExceeded"], L["RoundingRuleCode"], 30));
            // Rebuilt on every InitializeAsync call, replacing any earlier validator for this
            // instance.
            ValidatorService = new ValidatorService<UpdateCampaignActionInput>(linesvalidator, this);
        }

        public Guid CampaignId { get => campaignId; set => SetProperty(ref campaignId, value); }
        public string ActionTypeCode { get => actionTypeCode; set => SetProperty(ref actionTypeCode, value); }
        public string TargetLevelCode { get => targetLevelCode; set => SetProperty(ref targetLevelCode, value); }
        public decimal? ValueDecimal { get => valueDecimal; set => SetProperty(ref valueDecimal, value); }
        public Guid? GiftProductId { get => giftProductId; set => SetProperty(ref giftProductId, value); }
        public decimal? MaxDiscountAmount { get => maxDiscountAmount; set => SetProperty(ref maxDiscountAmount, value); }
        /// <summary>
        /// Trimming happens before the length rule sees the value, so surrounding spaces do not
        /// count toward the 30 characters.
        /// </summary>
        public string RoundingRuleCode { get => roundingRuleCode; set => SetProperty(ref roundingRuleCode, value?.Trim()); }
        public string CampaignTypeCode { get => campaignTypeCode; set => SetProperty(ref campaignTypeCode, value); }

        private static bool RequiresValueDecimal(string actionTypeCode)
        {
            // Example: "BuyOneGetOneFree" gives false and "PercentageDiscount" gives true; letter
            // case must match exactly.
            return actionTypeCode != "GiftProduct" && actionTypeCode != "BuyOneGetOneFree";
        }

        private static bool RequiresGiftProduct(string actionTypeCode)
        {
            return actionTypeCode == "GiftProduct";
        }
    }
}
