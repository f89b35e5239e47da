/*
 * Carries an installment rule as a name, an active flag, a validity window and a scope, plus an
 * integer InternalId. It has no product ids and sets up no validator.
 */
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Rules
{
    public class InstallmentRuleDto : ValidatableDto<Guid>
    {
        private string ruleName;
        private bool isActive;
        private DateTime? validFrom;
        private DateTime? validTo;
        private string scope;

        /// <summary>
        /// A plain auto-property. Unlike the other members, assigning it raises no change
        /// notification.
        /// </summary>
        public int InternalId { get; set; }

        public string RuleName
        {
            get => ruleName;
            // nameof keeps the notified name in step with the property if the property is renamed.
            set => SetProperty(ref ruleName, value, nameof(RuleName));
        }

        public bool IsActive
        {
            get => isActive;
            set => SetProperty(ref isActive, value, nameof(IsActive));
        }

        public DateTime? ValidFrom
        {
            get => validFrom;
            set => SetProperty(ref validFrom, value, nameof(ValidFrom));
        }

        public DateTime? ValidTo
        {
            get => validTo;
            // Both dates are nullable and are stored as given, with no ordering check between
            // them.
            set => SetProperty(ref validTo, value, nameof(ValidTo));
        }

        public string Scope
        {
            get => scope;
            set => SetProperty(ref scope, value, nameof(Scope));
        }
    }
}
