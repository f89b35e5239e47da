/*
 * Carries one bank account transaction: its account, number, type, direction and status codes,
 * dates, amounts in transaction and local currency, linked current, cash, POS and document ids,
 * reconciliation data, audit fields and bank input, output and balance figures. Every property
 * except InternalId stores through SetProperty from ValidatableDto<Guid>, and several string
 * setters trim their input. InitializeAsync awaits the base, then builds an InlineValidator with
 * the rules and wraps it with this instance in ValidatorService. Messages are built by inserting a
 * localized field name from L into a localized template.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transactions
{
    public class BankTransactionDto : ValidatableDto<Guid>
    {
        /// <summary>
        /// A plain auto-property: unlike the rest, it does not go through SetProperty when
        /// assigned.
        /// </summary>
        public int InternalId { get; set; }

        private Guid? bankAccountId;
        public Guid? BankAccountId
        {
            get { return bankAccountId; }
            set { SetProperty(ref bankAccountId, value); }
        }

        /// <summary>
        /// Trimmed on assignment, so " 001 " is stored as "001", and null stays null.
        /// </summary>
        private string transactionNo;
        public string TransactionNo
        {
            get { return transactionNo; }
            set { SetProperty(ref transactionNo, value?.Trim()); }
        }

        /// <summary>
        /// Stored untrimmed, as is DirectionCode; FluentValidation's NotEmpty still rejects a
        /// whitespace-only value such as "  ".
        /// </summary>
        private string transactionTypeCode;
        public string TransactionTypeCode
        {
            get { return transactionTypeCode; }
            set { SetProperty(ref transactionTypeCode, value); }
        }

        private string directionCode;
        public string DirectionCode
        {
            get { return directionCode; }
            set { SetProperty(ref directionCode, value); }
        }

        /// <summary>
        /// Starts as "Posted", so a new instance satisfies the StatusCode rule until a caller sets
        /// it to null, empty or whitespace.
        /// </summary>
        private string statusCode = "Posted";
        public string StatusCode
        {
            get { return statusCode; }
            set { SetProperty(ref statusCode, value); }
        }

        private DateTime? transactionDate;
        public DateTime? TransactionDate
        {
            get { return transactionDate; }
            set { SetProperty(ref transactionDate, value); }
        }

        private DateTime? valueDate;
        public DateTime? ValueDate
        {
            get { return valueDate; }
            set { SetProperty(ref valueDate, value); }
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

        private decimal? localAmount;
        public decimal? LocalAmount
        {
            get { return localAmount; }
            set { SetProperty(ref localAmount, value); }
        }

        /// <summary>
        /// GrossAmount, CommissionAmount and NetAmount are each stored as set; no rule here checks
        /// or derives one from the others.
        /// </summary>
        private decimal? grossAmount;
        public decimal? GrossAmount
        {
            get { return grossAmount; }
            set { SetProperty(ref grossAmount, value); }
        }

        private decimal? commissionAmount;
        public decimal? CommissionAmount
        {
            get { return commissionAmount; }
            set { SetProperty(ref commissionAmount, value); }
        }

        private decimal? netAmount;
        public decimal? NetAmount
        {
            get { return netAmount; }
            set { SetProperty(ref netAmount, value); }
        }

        private Guid? currentAccountId;
        public Guid? CurrentAccountId
        {
            get { return currentAccountId; }
            set { SetProperty(ref currentAccountId, value); }
        }

        private Guid? cashAccountId;
        public Guid? CashAccountId
        {
            get { return cashAccountId; }
            set { SetProperty(ref cashAccountId, value); }
        }

        private Guid? posAccountId;
        public Guid? PosAccountId
        {
            get { return posAccountId; }
            set { SetProperty(ref posAccountId, value); }
        }

        private Guid? valuableDocumentId;
        public Guid? ValuableDocumentId
        {
            get { return valuableDocumentId; }
            set { SetProperty(ref valuableDocumentId, value); }
        }

        private string reconciliationStatusCode;
        public string ReconciliationStatusCode
        {
            get { return reconciliationStatusCode; }
            set { SetProperty(ref reconciliationStatusCode, value); }
        }

        private DateTime? reconciliationDate;
        public DateTime? ReconciliationDate
        {
            get { return reconciliationDate; }
            set { SetProperty(ref reconciliationDate, value); }
        }

        private string statementReferenceNo;
        public string StatementReferenceNo
        {
            get { return statementReferenceNo; }
            set { SetProperty(ref statementReferenceNo, value?.Trim()); }
        }

        private string description;
        public string Description
        {
            get { return description; }
            set { SetProperty(ref description, value); }
        }

        private string relatedEntityType;
        public string RelatedEntityType
        {
            get { return relatedEntityType; }
            set { SetProperty(ref relatedEntityType, value?.Trim()); }
        }

        private Guid? relatedEntityId;
        public Guid? RelatedEntityId
        {
            get { return relatedEntityId; }
            set { SetProperty(ref relatedEntityId, value); }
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

        private DateTime? updatedDate;
        public DateTime? UpdatedDate
        {
            get { return updatedDate; }
            set { SetProperty(ref updatedDate, value); }
        }

        /// <summary>
        /// BankInput, BankOutput and BankBalance have no rules and no calculation here; each keeps
        /// whatever value is assigned.
        /// </summary>
        private decimal? bankInput;
        public decimal? BankInput
        {
            get { return bankInput; }
            set { SetProperty(ref bankInput, value); }
        }

        private decimal? bankOutput;
        public decimal? BankOutput
        {
            get { return bankOutput; }
            set { SetProperty(ref bankOutput, value); }
        }

        private decimal? bankBalance;
        public decimal? BankBalance
        {
            get { return bankBalance; }
            set { SetProperty(ref bankBalance, value); }
        }

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            // A new validator is built on every call, and the assignment at the end replaces any
            // earlier ValidatorService, so calling InitializeAsync twice does not stack rules.
            InlineValidator<BankTransactionDto> validator = new InlineValidator<BankTransactionDto>();

            // NotEmpty on a Guid? fails for both null and Guid.Empty; the message formats the
            // localized field name into the FieldCantBeNullOrEmpty template as argument 0.
            validator
                .RuleFor(x => x.BankAccountId)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["BankAccountId"]));

            validator
                .RuleFor(x => x.TransactionTypeCode)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TransactionTypeCode"]));

            // Direction and type codes are checked only for presence; no rule limits them to
            // particular values.
            validator
                .RuleFor(x => x.DirectionCode)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DirectionCode"]));

            validator
                .RuleFor(x => x.StatusCode)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["StatusCode"]));

            // Amount must exceed zero: 0.01 passes while 0 and -5 fail; the literal 0 is used
            // twice, as the rule bound and as argument 1 of the message.
            validator
                .RuleFor(x => x.Amount)
                .GreaterThan(0)
                .WithMessage(string.Format(L["FieldMustBeGreaterThan"], L["Amount"], 0));

            // The When clause skips the check for a null rate, so an unset rate is accepted and
            // only a set value of 0 or below is rejected, e.g. 0 fails and 1.25 passes.
            validator
                .RuleFor(x => x.ExchangeRate)
                .GreaterThan(0)
                .When(x => x.ExchangeRate.HasValue)
                .WithMessage(string.Format(L["FieldMustBeGreaterThan"], L["ExchangeRate"], 0));

            // Same pattern as ExchangeRate: a null LocalAmount is allowed, while a set value must
            // be above zero.
            validator
                .RuleFor(x => x.LocalAmount)
                .GreaterThan(0)
                .When(x => x.LocalAmount.HasValue)
                .WithMessage(string.Format(L["FieldMustBeGreaterThan"], L["LocalAmount"], 0));

            // The validator is paired with this instance and stored; before this line runs, the
            // rules above are not attached to the object.
            this.ValidatorService = new ValidatorService<BankTransactionDto>(validator, this);
        }
    }
}
