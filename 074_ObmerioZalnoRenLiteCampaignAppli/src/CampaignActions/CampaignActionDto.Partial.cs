/*
 * Holds one campaign action for reading and editing. Each setter goes through SetProperty
 * inherited from ValidatableDto. InitializeAsync installs a validator that requires the campaign
 * id, action type and target level. Two read-only properties turn the gift product id and the
 * rounding rule code into display names taken from shared caches. ValidatorService is assigned
 * only in InitializeAsync, so that method must run before validation is relied on.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignActions
{
    public class CampaignActionDto : ValidatableDto<Guid>
    {
        /// <summary>
        /// These defaults let a new instance pass the action type and target level rules;
        /// roundingRuleCode has no default here and starts null.
        /// </summary>
        private string actionTypeCode = "PercentageDiscount";
        private string targetLevelCode = "Document";
        private Guid campaignId;
        private decimal? valueDecimal;
        private Guid? giftProductId;
        private decimal? maxDiscountAmount;
        private string roundingRuleCode;


        public int InternalId { get; set; }

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            InlineValidator<CampaignActionDto> linesvalidator = new InlineValidator<CampaignActionDto>();
            linesvalidator.RuleFor(x => x.CampaignId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CampaignId"]));
            linesvalidator.RuleFor(x => x.ActionTypeCode).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ActionTypeCode"]));
            linesvalidator.RuleFor(x => x.TargetLevelCode).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TargetLevelCode"]));
            // Each call builds a new validator and replaces ValidatorService, so calling
            // InitializeAsync again resets the rules rather than adding to them.
            ValidatorService = new ValidatorService<CampaignActionDto>(linesvalidator, this);
        }

        public Guid CampaignId { get => campaignId; set => SetProperty(ref campaignId, value); }
        public string ActionTypeCode { get => actionTypeCode; set => SetProperty(ref actionTypeCode, value); }
        public string TargetLevelCode { get => targetLevelCode; set => SetProperty(ref targetLevelCode, value); }
        public decimal? ValueDecimal { get => valueDecimal; set => SetProperty(ref valueDecimal, value); }
        public Guid? GiftProductId { get => giftProductId; set => SetProperty(ref giftProductId, value); }
        public decimal? MaxDiscountAmount { get => maxDiscountAmount; set => SetProperty(ref maxDiscountAmount, value); }
        /// <summary>
        /// The value is trimmed on set, so " X " is stored as "X"; null passes through unchanged.
        /// </summary>
        public string RoundingRuleCode { get => roundingRuleCode; set => SetProperty(ref roundingRuleCode, value?.Trim()); }

        /// <summary>
        /// If the cache entry is missing or is not that sequence type, the cast gives null and the
        /// Guid's text is shown instead; a null id shows null.
        /// </summary>
        public string GiftProductDisplay => ResolveGuidDisplay(DynamicCache.Instance["ProductNames"] as IEnumerable<CodeDisplayName<Guid?>>, GiftProductId);

        public string RoundingRuleDisplay => ResolveStringDisplay(
            VariablesCache.Instance["CampaignRoundingRules"] is IEnumerable<CodeDisplayName<string>> items ? items : null,
            RoundingRuleCode);

        private static string ResolveGuidDisplay(IEnumerable<CodeDisplayName<Guid?>> items, Guid? code)
        {
            return items?.FirstOrDefault(x => x.Code == code)?.DisplayName
                ?? (code.HasValue ? code.Value.ToString() : null);
        }

        private static string ResolveStringDisplay(IEnumerable<CodeDisplayName<string>> items, string code)
        {
            // Blank or whitespace codes are returned as they are, with no lookup; a code with no
            // matching entry is shown as the raw code.
            if (string.IsNullOrWhiteSpace(code))
            {
                return code;
            }

            return items?.FirstOrDefault(x => x.Code == code)?.DisplayName ?? code;
        }
    }
}
