/*
 * Carries one campaign scope for reading and editing: its campaign, the kind of target it limits
 * (ScopeTypeCode), the target as a trimmed text type or a Guid id, and whether that target is
 * included or excluded. InitializeAsync calls the base first and then builds the rule set and
 * hands it to ValidatorService, so it must run before any validation. Two read-only display
 * properties turn stored codes into names by looking them up in shared caches chosen by
 * ScopeTypeCode, and fall back to the raw value.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignScopes
{
    public class CampaignScopeDto : ValidatableDto<System.Guid>
    {
        public int InternalId { get; set; }

        /// <summary>
        /// Checks only the three required fields; no rule here makes TargetEntityId or
        /// TargetEntityType depend on the scope type.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            var validator = new InlineValidator<CampaignScopeDto>();
            // NotEmpty fails for Guid.Empty, so a default CampaignId is rejected; for the string
            // codes it fails on null, empty or whitespace-only text.
            validator.RuleFor(x => x.CampaignId).NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CampaignId"]));
            validator.RuleFor(x => x.ScopeTypeCode).NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ScopeTypeCode"]));
            validator.RuleFor(x => x.IncludeOrExcludeCode).NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["IncludeOrExcludeCode"]));

            ValidatorService = new ValidatorService<CampaignScopeDto>(validator, this);
        }

        private System.Guid campaignId;
        public System.Guid CampaignId
        {
            get => campaignId;
            set => SetProperty(ref campaignId, value, "CampaignId");
        }

        private string scopeTypeCode = "All";
        public string ScopeTypeCode
        {
            get => scopeTypeCode;
            set => SetProperty(ref scopeTypeCode, value, "ScopeTypeCode");
        }

        private string targetEntityType;
        public string TargetEntityType
        {
            get => targetEntityType;
            // Trimmed before it is stored, so "  Web " is kept as "Web", and null stays null
            // through the ?. operator; this matters because the display lookup compares codes
            // exactly.
            set => SetProperty(ref targetEntityType, value?.Trim(), "TargetEntityType");
        }

        private System.Guid? targetEntityId;
        public System.Guid? TargetEntityId
        {
            get => targetEntityId;
            set => SetProperty(ref targetEntityId, value, "TargetEntityId");
        }

        private string includeOrExcludeCode = "Include";
        public string IncludeOrExcludeCode
        {
            get => includeOrExcludeCode;
            set => SetProperty(ref includeOrExcludeCode, value, "IncludeOrExcludeCode");
        }

        /// <summary>
        /// Only SalesChannel scopes translate TargetEntityType through the CampaignSalesChannels
        /// list; any other type shows the stored text. If the cache entry is missing or is not that
        /// list type, the as cast yields null and the raw code is shown.
        /// </summary>
        public string TargetEntityTypeDisplay =>ScopeTypeCode == "SalesChannel"
            ? ResolveStringDisplay(VariablesCache.Instance["CampaignSalesChannels"] as IEnumerable<CodeDisplayName<string>>, TargetEntityType)
            : TargetEntityType;

        /// <summary>
        /// Picks the name list by scope type; any other type, including the default "All", shows
        /// the Guid as text, or null when no id is set.
        /// </summary>
        public string TargetEntityIdDisplay => ScopeTypeCode switch
        {
            "Product" => ResolveGuidDisplay(DynamicCache.Instance["ProductNames"] as IEnumerable<CodeDisplayName<System.Guid?>>, TargetEntityId),
            "ProductGroup" => ResolveGuidDisplay(DynamicCache.Instance["ProductGroups"] as IEnumerable<CodeDisplayName<System.Guid?>>, TargetEntityId),
            "ProductBrand" => ResolveGuidDisplay(DynamicCache.Instance["ProductBrands"] as IEnumerable<CodeDisplayName<System.Guid?>>, TargetEntityId),
            "Customer" => ResolveGuidDisplay(DynamicCache.Instance["CustomerNames"] as IEnumerable<CodeDisplayName<System.Guid?>>, TargetEntityId),
            "CustomerGroup" => ResolveGuidDisplay(DynamicCache.Instance["CustomerGroups"] as IEnumerable<CodeDisplayName<System.Guid?>>, TargetEntityId),
            _ => TargetEntityId?.ToString()
        };

        /// <summary>
        /// Returns the first matching entry's DisplayName; with a null list, no match or a null
        /// DisplayName it falls back to the Guid's text, which is null when code is null.
        /// </summary>
        private static string ResolveGuidDisplay(IEnumerable<CodeDisplayName<System.Guid?>> items, System.Guid? code)
            => items?.FirstOrDefault(x => x.Code == code)?.DisplayName ?? code?.ToString();

        /// <summary>
        /// Blank or whitespace codes come back unchanged without a lookup; otherwise a missing
        /// list, no match or a null name falls back to the code itself.
        /// </summary>
        private static string ResolveStringDisplay(IEnumerable<CodeDisplayName<string>> items, string code)
            => string.IsNullOrWhiteSpace(code) ? code : items?.FirstOrDefault(x => x.Code == code)?.DisplayName ?? code;
    }
}
