/*
 * Collects and validates the input for updating a campaign scope, with the same fields and rules
 * as the create input. InitializeAsync must run before validation: it calls the base, then builds
 * the rules and passes them to ValidatorService. CampaignId, ScopeTypeCode and
 * IncludeOrExcludeCode are required in every case, and the two static helpers at the end decide
 * from ScopeTypeCode whether TargetEntityId or TargetEntityType is also required.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignScopes
{
    public class UpdateCampaignScopeInput : ValidatableDto<System.Guid>
    {
        public override async System.Threading.Tasks.Task InitializeAsync()
        {
            await base.InitializeAsync();
            var validator = new InlineValidator<UpdateCampaignScopeInput>();
            validator.RuleFor(x => x.CampaignId).NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CampaignId"]));
            validator.RuleFor(x => x.ScopeTypeCode).NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ScopeTypeCode"]));
            validator.RuleFor(x => x.IncludeOrExcludeCode).NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["IncludeOrExcludeCode"]));

            // Required only for the id-based scope types; for example, "CustomerGroup" with no
            // TargetEntityId fails, while "SalesChannel" ignores the id.
            validator.RuleFor(x => x.TargetEntityId).NotEmpty()
                .When(x => RequiresTargetEntityId(x.ScopeTypeCode))
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TargetEntityId"]));

            // Required only for text-based scope types; a value of spaces trims to empty on write
            // and fails here.
            validator.RuleFor(x => x.TargetEntityType).NotEmpty()
                .When(x => RequiresTargetEntityType(x.ScopeTypeCode))
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TargetEntityType"]));

            ValidatorService = new ValidatorService<UpdateCampaignScopeInput>(validator, this);
        }

        private System.Guid campaignId;
        public System.Guid CampaignId
        {
            get => campaignId;
            set => SetProperty(ref campaignId, value, "CampaignId");
        }

        /// <summary>
        /// Defaults to "All"; neither helper lists it, so only the three required fields are
        /// checked.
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
        /// String patterns compare exactly and case-sensitively; an unknown code requires neither
        /// target field.
        /// </summary>
        private static bool RequiresTargetEntityId(string scopeTypeCode)
            => scopeTypeCode is "Product" or "ProductGroup" or "ProductBrand" or "Customer" or "CustomerGroup";

        /// <summary>
        /// For "SalesChannel" and "CustomerStatu", TargetEntityId may stay null.
        /// </summary>
        private static bool RequiresTargetEntityType(string scopeTypeCode)
            => scopeTypeCode is "SalesChannel" or "CustomerStatu";
    }
}
