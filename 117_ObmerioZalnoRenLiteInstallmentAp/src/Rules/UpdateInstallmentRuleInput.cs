/*
 * Input for updating an installment rule. It has the same fields and the same single RuleName rule
 * as CreateInstallmentRuleInput.
 */
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Rules
{
    public class UpdateInstallmentRuleInput : ValidatableDto<Guid>
    {
        private string ruleName;
        private bool isActive;
        private DateTime? validFrom;
        private DateTime? validTo;
        private string scope;
        private Guid? productId;
        private Guid? productGroupId;
        private Guid? productBrandId;

        /// <summary>
        /// The rules exist only after this method has been awaited. Only RuleName is checked, so a
        /// ValidFrom later than ValidTo, a null Scope or any mix of the three ids passes.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            InlineValidator<UpdateInstallmentRuleInput> validator = [];

            // Fails on a null, empty or whitespace name, using the localized
            // FieldCantBeNullOrEmpty text with the RuleName label filled in.
            validator.RuleFor(x => x.RuleName)
            .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["RuleName"]));

            ValidatorService = new ValidatorService<UpdateInstallmentRuleInput>(validator, this);
        }

        public string RuleName
        {
            get => ruleName;
            set => SetProperty(ref ruleName, value, "RuleName");
        }

        public bool IsActive
        {
            get => isActive;
            set => SetProperty(ref isActive, value, "IsActive");
        }

        public DateTime? ValidFrom
        {
            get => validFrom;
            set => SetProperty(ref validFrom, value, "ValidFrom");
        }

        public DateTime? ValidTo
        {
            get => validTo;
            set => SetProperty(ref validTo, value, "ValidTo");
        }

        public string Scope
        {
            get => scope;
            set => SetProperty(ref scope, value, "Scope");
        }

        /// <summary>
        /// The product, group and brand ids are nullable and independent. Nothing here enforces
        /// that only one of them is set or that the set one matches Scope.
        /// </summary>
        public Guid? ProductId
        {
            get => productId;
            set => SetProperty(ref productId, value, "ProductId");
        }

        public Guid? ProductGroupId
        {
            get => productGroupId;
            set => SetProperty(ref productGroupId, value, "ProductGroupId");
        }

        public Guid? ProductBrandId
        {
            get => productBrandId;
            set => SetProperty(ref productBrandId, value, "ProductBrandId");
        }

    }
}
