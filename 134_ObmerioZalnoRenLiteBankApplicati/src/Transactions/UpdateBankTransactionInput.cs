/*
 * Input model for updating a bank transaction, keyed by a Guid through ValidatableDto. Every
 * property writes through SetProperty, and the identifier-like text fields (TransactionNo,
 * CurrencyType, StatementReferenceNo, RelatedEntityType) are trimmed on assignment.
 * InitializeAsync must run before validation, because it builds the FluentValidation rules and
 * attaches the ValidatorService. The rules require an account, type, direction, status and a
 * positive Amount, and they check the optional amounts only when a value is present.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transactions
{
    public class UpdateBankTransactionInput : ValidatableDto<Guid>
    {
        private Guid? bankAccountId;
        private string transactionNo;
        private string transactionTypeCode;
        /// <summary>
        /// The default "Posted" status lets a new instance pass the StatusCode NotEmpty rule
        /// without being set.
        /// </summary>
        private string statusCode = "Posted";
        /// <summary>
        /// Both dates default to local DateTime.Now at construction and have no validation rules.
        /// </summary>
        private DateTime? transactionDate = DateTime.Now;
        private DateTime? valueDate = DateTime.Now;
        private string directionCode;
        private decimal? amount;
        private string currencyType;
        private decimal? exchangeRate;
        private decimal? localAmount;
        private decimal? grossAmount;
        private decimal? commissionAmount;
        private decimal? netAmount;
        private Guid? currentAccountId;
        private Guid? cashAccountId;
        private Guid? posAccountId;
        private Guid? valuableDocumentId;
        private string reconciliationStatusCode;
        private DateTime? reconciliationDate;
        private string statementReferenceNo;
        private string description;
        private string relatedEntityType;
        private Guid? relatedEntityId;
        private string cancelReason;
        private Guid? createdByUserId;
        private DateTime? createdDate;
        private DateTime? updatedDate;

        public override async Task InitializeAsync()
        {
            // Base initialization runs first. The messages below are formatted once, so they use
            // the translations active at this call.
            await base.InitializeAsync();
            var validator = new InlineValidator<UpdateBankTransactionInput>();

            // For a Guid?, NotEmpty rejects both null and Guid.Empty.
            validator.RuleFor(x => x.BankAccountId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["BankAccountId"]));
            validator.RuleFor(x => x.TransactionTypeCode).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TransactionTypeCode"]));
            validator.RuleFor(x => x.DirectionCode).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DirectionCode"]));
            validator.RuleFor(x => x.StatusCode).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["StatusCode"]));
            // Amount has no When condition, unlike the other amounts: 0 or -5 fails, and 12.50
            // passes.
            validator.RuleFor(x => x.Amount).GreaterThan(0).WithMessage(string.Format(L["FieldMustBeGreaterThan"], L["Amount"], 0));
            // The When condition makes this optional. A null ExchangeRate skips the rule, 0 fails,
            // and 1.25 passes.
            validator.RuleFor(x => x.ExchangeRate).GreaterThan(0).When(x => x.ExchangeRate.HasValue).WithMessage(string.Format(L["FieldMustBeGreaterThan"], L["ExchangeRate"], 0));
            validator.RuleFor(x => x.LocalAmount).GreaterThan(0).When(x => x.LocalAmount.HasValue).WithMessage(string.Format(L["FieldMustBeGreaterThan"], L["LocalAmount"], 0));
            validator.RuleFor(x => x.GrossAmount).GreaterThan(0).When(x => x.GrossAmount.HasValue).WithMessage(string.Format(L["FieldMustBeGreaterThan"], L["GrossAmount"], 0));
            // Commission is the only amount allowed to be zero. 0 passes, while -1 fails with its
            // own dedicated message instead of the shared format.
            validator.RuleFor(x => x.CommissionAmount).GreaterThanOrEqualTo(0).When(x => x.CommissionAmount.HasValue).WithMessage(L["BankTransaction_CommissionAmountCannotBeNegative"]);
            validator.RuleFor(x => x.NetAmount).GreaterThan(0).When(x => x.NetAmount.HasValue).WithMessage(string.Format(L["FieldMustBeGreaterThan"], L["NetAmount"], 0));

            // Ties the validator to this instance, so later validation runs these rules against
            // this object's current values.
            ValidatorService = new ValidatorService<UpdateBankTransactionInput>(validator, this);
        }

        public Guid? BankAccountId { get => bankAccountId; set => SetProperty(ref bankAccountId, value); }
        /// <summary>
        /// Trimming happens on set, so "  TX-1 " is stored as "TX-1"; null stays null because of
        /// the ?. operator.
        /// </summary>
        public string TransactionNo { get => transactionNo; set => SetProperty(ref transactionNo, value?.Trim()); }
        public string TransactionTypeCode { get => transactionTypeCode; set => SetProperty(ref transactionTypeCode, value); }
        public string DirectionCode { get => directionCode; set => SetProperty(ref directionCode, value); }
        public string StatusCode { get => statusCode; set => SetProperty(ref statusCode, value); }
        public DateTime? TransactionDate { get => transactionDate; set => SetProperty(ref transactionDate, value); }
        public DateTime? ValueDate { get => valueDate; set => SetProperty(ref valueDate, value); }
        public decimal? Amount { get => amount; set => SetProperty(ref amount, value); }
        public string CurrencyType { get => currencyType; set => SetProperty(ref currencyType, value?.Trim()); }
        public decimal? ExchangeRate { get => exchangeRate; set => SetProperty(ref exchangeRate, value); }
        public decimal? LocalAmount { get => localAmount; set => SetProperty(ref localAmount, value); }
        public decimal? GrossAmount { get => grossAmount; set => SetProperty(ref grossAmount, value); }
        public decimal? CommissionAmount { get => commissionAmount; set => SetProperty(ref commissionAmount, value); }
        public decimal? NetAmount { get => netAmount; set => SetProperty(ref netAmount, value); }
        public Guid? CurrentAccountId { get => currentAccountId; set => SetProperty(ref currentAccountId, value); }
        public Guid? CashAccountId { get => cashAccountId; set => SetProperty(ref cashAccountId, value); }
        public Guid? PosAccountId { get => posAccountId; set => SetProperty(ref posAccountId, value); }
        public Guid? ValuableDocumentId { get => valuableDocumentId; set => SetProperty(ref valuableDocumentId, value); }
        /// <summary>
        /// ReconciliationStatusCode has no rule here, so any string, including null, is accepted by
        /// this validator.
        /// </summary>
        public string ReconciliationStatusCode { get => reconciliationStatusCode; set => SetProperty(ref reconciliationStatusCode, value); }
        public DateTime? ReconciliationDate { get => reconciliationDate; set => SetProperty(ref reconciliationDate, value); }
        public string StatementReferenceNo { get => statementReferenceNo; set => SetProperty(ref statementReferenceNo, value?.Trim()); }
        /// <summary>
        /// Description and CancelReason are stored as given, without trimming.
        /// </summary>
        public string Description { get => description; set => SetProperty(ref description, value); }
        public string RelatedEntityType { get => relatedEntityType; set => SetProperty(ref relatedEntityType, value?.Trim()); }
        public Guid? RelatedEntityId { get => relatedEntityId; set => SetProperty(ref relatedEntityId, value); }
        public string CancelReason { get => cancelReason; set => SetProperty(ref cancelReason, value); }
        public Guid? CreatedByUserId { get => createdByUserId; set => SetProperty(ref createdByUserId, value); }
        public DateTime? CreatedDate { get => createdDate; set => SetProperty(ref createdDate, value); }
        public DateTime? UpdatedDate { get => updatedDate; set => SetProperty(ref updatedDate, value); }
    }
}
