/*
 * Collects and validates the input for creating a campaign scope. InitializeAsync calls the base
 * first, then builds a FluentValidation rule set and wraps it in ValidatorService, so validation
 * relies on that call having run. Three fields are required in every case; whether a target id or
 * a target type is also required depends on ScopeTypeCode, through the two static helpers at the
 * end.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignScopes
{
    public class CreateCampaignScopeInput : ValidatableDto<System.Guid>
    {
        public override async System.Threading.Tasks.Task InitializeAsync()
        {
            await base.InitializeAsync();
            var validator = new InlineValidator<CreateCampaignScopeInput>();
            validator.RuleFor(x => x.CampaignId).NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CampaignId"]));
            validator.RuleFor(x => x.ScopeTypeCode).NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ScopeTypeCode"]));
            validator.RuleFor(x => x.IncludeOrExcludeCode).NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["IncludeOrExcludeCode"]));

            // For example, ScopeTypeCode "Product" with a null TargetEntityId fails, while "All"
            // skips this rule. The condition reads the instance being validated, so it uses the
            // scope type as it is at validation time.
            validator.RuleFor(x => x.TargetEntityId).NotEmpty()
                .When(x => RequiresTargetEntityId(x.ScopeTypeCode))
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TargetEntityId"]));

            validator.RuleFor(x => x.TargetEntityType).NotEmpty()
                .When(x => RequiresTargetEntityType(x.ScopeTypeCode))
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TargetEntityType"]));

            ValidatorService = new ValidatorService<CreateCampaignScopeInput>(validator, this);
        }

        private System.Guid campaignId;
        public System.Guid CampaignId
        {
            get => campaignId;
            set => SetProperty(ref campaignId, value, "CampaignId");
        }

        /// <summary>
        /// Defaults to "All", which neither helper lists, so a fresh input needs no target field.
        /// </summary>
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
            // Trimmed on write; NotEmpty still rejects a value that is empty after trimming.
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
        /// Exact, case-sensitive match, so "product" would not require an id.
        /// </summary>
        private static bool RequiresTargetEntityId(string scopeTypeCode)
            => scopeTypeCode is "Product" or "ProductGroup" or "ProductBrand" or "Customer" or "CustomerGroup";

        /// <summary>
        /// These scope types need a text target only; no id is demanded for them.
        /// </summary>
        private static bool RequiresTargetEntityType(string scopeTypeCode)
            => scopeTypeCode is "SalesChannel" or "CustomerStatu";
    }
}
