/*
 * Input for creating an installment rule option: a parent rule id, an option name, a term count,
 * an interest rate and an active flag, each raising a change notification through SetProperty.
 */
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.RuleOptions
{
    public class CreateInstallmentRuleOptionInput : ValidatableDto<Guid>
    {
        private Guid installmentRuleId;
        private string optionName;
        private int termCount;
        private decimal interestRate;
        private bool isActive;

        /// <summary>
        /// Builds the FluentValidation rules after the base initialization has finished and hands
        /// them to a ValidatorService bound to this instance, so these rules apply only once this
        /// method has been awaited.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            InlineValidator<CreateInstallmentRuleOptionInput> validator = [];

            // TermCount must be at least 1: 0 or -3 fails, 1 passes. InterestRate, IsActive and
            // InstallmentRuleId have no rule, so a negative rate or an empty Guid passes
            // validation.
            validator.RuleFor(x => x.TermCount)
                .GreaterThan(0).WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TermCount"]));

            // NotEmpty fails on null, on an empty string and on whitespace-only text.
            validator.RuleFor(x => x.OptionName)
                .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["OptionName"]));

            ValidatorService = new ValidatorService<CreateInstallmentRuleOptionInput>(validator, this);
        }

        public Guid InstallmentRuleId
        {
            get => installmentRuleId;
            // The string must match the property name so that the change notification names the
            // right property.
            set => SetProperty(ref installmentRuleId, value, "InstallmentRuleId");
        }

        public string OptionName
        {
            get => optionName;
            set => SetProperty(ref optionName, value, "OptionName");
        }

        public int TermCount
        {
            get => termCount;
            set => SetProperty(ref termCount, value, "TermCount");
        }

        public decimal InterestRate
        {
            get => interestRate;
            set => SetProperty(ref interestRate, value, "InterestRate");
        }

        public bool IsActive
        {
            get => isActive;
            set => SetProperty(ref isActive, value, "IsActive");
        }
    }
}
