/*
 * Collects the fields for creating a campaign action and validates them with rules that depend on
 * the action type. InitializeAsync builds the validator and assigns ValidatorService, and two
 * private predicates decide when the numeric value and the gift product become required. Fields
 * start at PercentageDiscount, Document and AwayFromZero. A blank instance therefore fails only on
 * the campaign id and the missing value.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignActions
{
    public class CreateCampaignActionInput : ValidatableDto<Guid>
    {
        private string actionTypeCode = "PercentageDiscount";
        private string targetLevelCode = "Document";
        private Guid campaignId;
        private decimal? valueDecimal;
        private Guid? giftProductId;
        private decimal? maxDiscountAmount;
        private string roundingRuleCode = "AwayFromZero";
        private string campaignTypeCode;

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            InlineValidator<CreateCampaignActionInput> linesvalidator = new InlineValidator<CreateCampaignActionInput>();
            linesvalidator.RuleFor(x => x.CampaignId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CampaignId"]));
            linesvalidator.RuleFor(x => x.ActionTypeCode).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ActionTypeCode"]));
            linesvalidator.RuleFor(x => x.TargetLevelCode).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TargetLevelCode"]));
            // Example: ActionTypeCode "PercentageDiscount" needs a value, while "GiftProduct" or
            // "BuyOneGetOneFree" skip this rule.
            linesvalidator.RuleFor(x => x.ValueDecimal).NotEmpty().When(x => RequiresValueDecimal(x.ActionTypeCode)).WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ValueDecimal"]));
            linesvalidator.RuleFor(x => x.GiftProductId).NotEmpty().When(x => RequiresGiftProduct(x.ActionTypeCode)).WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["GiftProductId"]));
            // This rule only caps the length at 30; a null rounding rule passes, because
            // FluentValidation length rules ignore null.
            linesvalidator.RuleFor(x => x.RoundingRuleCode).MaximumLength(30).WithMessage(string.Format(L["FieldMaxLengthExceeded"], L["RoundingRuleCode"], 30));
            ValidatorService = new ValidatorService<CreateCampaignActionInput>(linesvalidator, this);
        }

        public Guid CampaignId { get => campaignId; set => SetProperty(ref campaignId, value); }
        public string ActionTypeCode { get => actionTypeCode; set => SetProperty(ref actionTypeCode, value); }
        public string TargetLevelCode { get => targetLevelCode; set => SetProperty(ref targetLevelCode, value); }
        public decimal? ValueDecimal { get => valueDecimal; set => SetProperty(ref valueDecimal, value); }
        public Guid? GiftProductId { get => giftProductId; set => SetProperty(ref giftProductId, value); }
        public decimal? MaxDiscountAmount { get => maxDiscountAmount; set => SetProperty(ref maxDiscountAmount, value); }
        public string RoundingRuleCode { get => roundingRuleCode; set => SetProperty(ref roundingRuleCode, value?.Trim()); }
        public string CampaignTypeCode { get => campaignTypeCode; set => SetProperty(ref campaignTypeCode, value); }

        /// <summary>
        /// Any code other than the two listed, including null or an unknown code, requires a value;
        /// the comparison is ordinal and case-sensitive.
        /// </summary>
        private static bool RequiresValueDecimal(string actionTypeCode)
        {
            return actionTypeCode != "GiftProduct" && actionTypeCode != "BuyOneGetOneFree";
        }

        private static bool RequiresGiftProduct(string actionTypeCode)
        {
            // Only the exact code GiftProduct requires a gift product; BuyOneGetOneFree does not.
            return actionTypeCode == "GiftProduct";
        }
    }
}
