/*
 * Holds the editable fields of a transfer between two bank accounts: number, source and target
 * accounts, the transaction ids on each side, date, amount, currency, rate, description, status,
 * cancel reason and creator. Properties store through SetProperty from ValidatableDto<Guid>, with
 * TransferNo and CurrencyType trimmed. InitializeAsync awaits the base, builds the rules into an
 * InlineValidator and attaches it through ValidatorService, so the rules apply only after that
 * call.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transfers
{
    public class UpdateBankTransferInput : ValidatableDto<Guid>
    {

        private string transferNo;
        public string TransferNo
        {
            get { return transferNo; }
            set { SetProperty(ref transferNo, value?.Trim()); }
        }

        private Guid? sourceBankAccountId;
        public Guid? SourceBankAccountId
        {
            get { return sourceBankAccountId; }
            set { SetProperty(ref sourceBankAccountId, value); }
        }

        private Guid? targetBankAccountId;
        public Guid? TargetBankAccountId
        {
            get { return targetBankAccountId; }
            set { SetProperty(ref targetBankAccountId, value); }
        }

        /// <summary>
        /// SourceTransactionId and TargetTransactionId carry no rules and are stored as given.
        /// </summary>
        private Guid? sourceTransactionId;
        public Guid? SourceTransactionId
        {
            get { return sourceTransactionId; }
            set { SetProperty(ref sourceTransactionId, value); }
        }

        private Guid? targetTransactionId;
        public Guid? TargetTransactionId
        {
            get { return targetTransactionId; }
            set { SetProperty(ref targetTransactionId, value); }
        }

        /// <summary>
        /// Defaults to DateTime.Now, the local clock at the moment the object is constructed, not
        /// when it is validated or saved; a caller assigning null clears it and no rule requires
        /// it.
        /// </summary>
        private DateTime? transferDate = DateTime.Now;
        public DateTime? TransferDate
        {
            get { return transferDate; }
            set { SetProperty(ref transferDate, value); }
        }

        private decimal? amount;
        public decimal? Amount
        {
            get { return amount; }
            set { SetProperty(ref amount, value); }
        }

        private string currencyType;
        public string CurrencyType
        {
            get { return currencyType; }
            set { SetProperty(ref currencyType, value?.Trim()); }
        }

        private decimal? exchangeRate;
        public decimal? ExchangeRate
        {
            get { return exchangeRate; }
            set { SetProperty(ref exchangeRate, value); }
        }

        private string description;
        public string Description
        {
            get { return description; }
            set { SetProperty(ref description, value); }
        }

        /// <summary>
        /// Starts as "Posted", so the StatusCode rule passes unless a caller sets it empty.
        /// </summary>
        private string statusCode = "Posted";
        public string StatusCode
        {
            get { return statusCode; }
            set { SetProperty(ref statusCode, value); }
        }

        private string cancelReason;
        public string CancelReason
        {
            get { return cancelReason; }
            set { SetProperty(ref cancelReason, value); }
        }

        private Guid? createdByUserId;
        public Guid? CreatedByUserId
        {
            get { return createdByUserId; }
            set { SetProperty(ref createdByUserId, value); }
        }

        private DateTime? createdDate;
        public DateTime? CreatedDate
        {
            get { return createdDate; }
            set { SetProperty(ref createdDate, value); }
        }

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            InlineValidator<UpdateBankTransferInput> validator = new InlineValidator<UpdateBankTransferInput>();

            // Both account ids fail NotEmpty when null or Guid.Empty.
            validator
                .RuleFor(x => x.SourceBankAccountId)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["SourceBankAccountId"]));

            validator
                .RuleFor(x => x.TargetBankAccountId)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TargetBankAccountId"]));

            // Compares target against source: if both hold the same Guid, this fails with the
            // different-accounts message, e.g. moving from an account to itself.
            validator
                .RuleFor(x => x.TargetBankAccountId)
                .NotEqual(x => x.SourceBankAccountId)
                .WithMessage(L["BankTransfer_SourceAndTargetMustBeDifferent"]);

            validator
                .RuleFor(x => x.StatusCode)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["StatusCode"]));

            // Amount must be above zero: 100 passes, 0 and -1 fail.
            validator
                .RuleFor(x => x.Amount)
                .GreaterThan(0)
                .WithMessage(string.Format(L["FieldMustBeGreaterThan"], L["Amount"], 0));

            // Skipped when the rate is null, so only a set rate of 0 or below is rejected.
            validator
                .RuleFor(x => x.ExchangeRate)
                .GreaterThan(0)
                .When(x => x.ExchangeRate.HasValue)
                .WithMessage(string.Format(L["FieldMustBeGreaterThan"], L["ExchangeRate"], 0));

            // Attaches the rules built above to this instance; a fresh validator replaces any
            // earlier one on each call.
            this.ValidatorService = new ValidatorService<UpdateBankTransferInput>(validator, this);
        }
    }
}
