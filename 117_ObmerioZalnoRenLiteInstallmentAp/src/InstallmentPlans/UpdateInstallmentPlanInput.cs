/*
 * Carries the editable fields of an installment plan and attaches validation rules to them.
 * InitializeAsync runs the base initialization, then builds an InlineValidator with rules for
 * CustomerId and DocumentNumber and installs it as ValidatorService. Validation therefore applies
 * these rules only after InitializeAsync has completed. The other members are plain properties
 * written through the inherited SetProperty.
 */
using FluentValidation;
using Obmerio.Core;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans
{
    public class UpdateInstallmentPlanInput : ValidatableDto<Guid>
    {
        public override async Task InitializeAsync()
        {
            // Base initialization runs first because the rules below read translations through the
            // inherited L.
            await base.InitializeAsync();
            var validator = new InlineValidator<UpdateInstallmentPlanInput>();
            // For a Guid, NotEmpty fails on Guid.Empty, the default of a fresh input. The message
            // is formatted once, here, so it stays in the language that was current at
            // initialization. The translated template needs a {0} placeholder for the field name;
            // a higher index such as {1} would make string.Format throw.
            validator.RuleFor(x => x.CustomerId).NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerId"]));
            // NotEmpty on a string fails for null, for an empty string and for whitespace only, so
            // " " is rejected as well as "".
            validator.RuleFor(x => x.DocumentNumber).NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DocumentNumber"]));
            // The service is assigned last, so it wraps a validator whose two rules are already in
            // place. No other property gets a rule here; for example, a TotalAmount of -5 or an
            // InstallmentCount of 0 breaks no rule.
            ValidatorService = new ValidatorService<UpdateInstallmentPlanInput>(validator, this);
        }

        private Guid customerId;

        public Guid CustomerId
        {
            get { return customerId; }
            set { SetProperty(ref customerId, value); }
        }

        private string documentNumber;

        public string DocumentNumber
        {
            get { return documentNumber; }
            set { SetProperty(ref documentNumber, value); }
        }

        private string sourceType;

        public string SourceType
        {
            get { return sourceType; }
            set { SetProperty(ref sourceType, value); }
        }

        private Guid? sourceId;

        public Guid? SourceId
        {
            get { return sourceId; }
            set { SetProperty(ref sourceId, value); }
        }

        /// <summary>
        /// This is a free status string with no rule. InstallmentPlanStatusManager.IsClosedStatus
        /// compares such a string to Closed and Canceled, ignoring case.
        /// </summary>
        private string installmentPlanStatu;

        public string InstallmentPlanStatus
        {
            get { return installmentPlanStatu; }
            set { SetProperty(ref installmentPlanStatu, value); }
        }

        /// <summary>
        /// The field is set to local time when the object is created, so a new input already has a
        /// transaction date instead of DateTime.MinValue.
        /// </summary>
        private DateTime transactionDate = DateTime.Now;

        public DateTime TransactionDate
        {
            get { return transactionDate; }
            set { SetProperty(ref transactionDate, value); }
        }

        private decimal totalAmount;

        public decimal TotalAmount
        {
            get { return totalAmount; }
            set { SetProperty(ref totalAmount, value); }
        }

        /// <summary>
        /// Neither this count nor the two interval fields below are validated; 0 is accepted and is
        /// their default.
        /// </summary>
        private int installmentCount;

        public int InstallmentCount
        {
            get { return installmentCount; }
            set { SetProperty(ref installmentCount, value); }
        }

        private DateTime firstInstallmentDate;

        public DateTime FirstInstallmentDate
        {
            get { return firstInstallmentDate; }
            set { SetProperty(ref firstInstallmentDate, value); }
        }

        private string description;

        public string Description
        {
            get { return description; }
            set { SetProperty(ref description, value); }
        }

        private int installmentIntervalMonthCount;

        public int InstallmentIntervalMonthCount
        {
            get { return installmentIntervalMonthCount; }
            set { SetProperty(ref installmentIntervalMonthCount, value); }
        }

        private int installmentIntervalDayCount;

        public int InstallmentIntervalDayCount
        {
            get { return installmentIntervalDayCount; }
            set { SetProperty(ref installmentIntervalDayCount, value); }
        }

        private decimal installmentAmount;

        public decimal InstallmentAmount
        {
            get { return installmentAmount; }
            set { SetProperty(ref installmentAmount, value); }
        }

        private bool applyLateFee;

        public bool ApplyLateFee
        {
            get { return applyLateFee; }
            set { SetProperty(ref applyLateFee, value); }
        }

        private decimal minimumRemainder;

        public decimal MinimumRemainder
        {
            get { return minimumRemainder; }
            set { SetProperty(ref minimumRemainder, value); }
        }

        private decimal minimumSliceRemainder;

        public decimal MinimumSliceRemainder
        {
            get { return minimumSliceRemainder; }
            set { SetProperty(ref minimumSliceRemainder, value); }
        }

        private decimal totalRemainder;

        public decimal TotalRemainder
        {
            get { return totalRemainder; }
            set { SetProperty(ref totalRemainder, value); }
        }

        private string remainderCollectionMonth;

        public string RemainderCollectionMonth
        {
            get { return remainderCollectionMonth; }
            set { SetProperty(ref remainderCollectionMonth, value); }
        }

        private string userName;

        public string UserName
        {
            get { return userName; }
            set { SetProperty(ref userName, value); }
        }
    }
}
