/*
 * Input for creating an installment rule: a required name, an active flag, an optional validity
 * window, a scope string and optional product, product group and product brand ids.
 */
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Rules
{
    public class CreateInstallmentRuleInput : ValidatableDto<Guid>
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
        /// The rules exist only after this method has been awaited. Only RuleName is checked, so
        /// ValidFrom may come after ValidTo, either may be null, and Scope and the three ids pass
        /// in any combination.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            InlineValidator<CreateInstallmentRuleInput> validator = [];

            // Fails on a null, empty or whitespace name. The message is the localized
            // FieldCantBeNullOrEmpty text with the localized RuleName label filled in.
            validator.RuleFor(x => x.RuleName)
            .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["RuleName"]));

            ValidatorService = new ValidatorService<CreateInstallmentRuleInput>(validator, this);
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

        /// <summary>
        /// Scope is free text. Nothing in this class restricts it to a fixed set of values.
        /// </summary>
        public string Scope
        {
            get => scope;
            set => SetProperty(ref scope, value, "Scope");
        }

        /// <summary>
        /// The three ids are nullable and independent of each other. Nothing here ties which of
        /// them is set to the Scope value.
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
