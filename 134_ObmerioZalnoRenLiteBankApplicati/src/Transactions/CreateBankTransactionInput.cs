/*
 * Holds the user's input for creating a bank transaction and checks it before it is saved. Each
 * property stores its value in a private field through SetProperty, and a few text properties trim
 * their values first. InitializeAsync builds FluentValidation rules over these properties and
 * hands them, together with this instance, to a ValidatorService. Field defaults give a new
 * instance a status code of "Posted" and transaction and value dates set to when it was created.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transactions
{
    public class CreateBankTransactionInput : ValidatableDto<Guid>
    {
        /// <summary>
        /// Must run before validation is used, because ValidatorService is assigned only at the end
        /// of this method. The message texts are formatted here, once, so they stay in the language
        /// that was active at that moment.
        /// </summary>
        public override async Task InitializeAsync()
        {
            // Awaited first so the base setup has finished before the rules below read L.
            await base.InitializeAsync();

            // Builds the rules in place for this type, with no separate validator class.
            var validator = new InlineValidator<CreateBankTransactionInput>();

            // NotEmpty on a Guid? fails for both null and Guid.Empty. On the string codes below it
            // fails for null, "" and whitespace-only text.
            validator.RuleFor(x => x.BankAccountId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["BankAccountId"]));

            validator.RuleFor(x => x.TransactionTypeCode).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TransactionTypeCode"]));

            validator.RuleFor(x => x.DirectionCode).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DirectionCode"]));

            validator.RuleFor(x => x.StatusCode).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["StatusCode"]));

            // Amount must be strictly positive. The message fills the localized template with the
            // field label and 0.
            validator.RuleFor(x => x.Amount)
                .GreaterThan(0)
                .WithMessage(string.Format(L["FieldMustBeGreaterThan"], L["Amount"], 0));

            // The When condition limits the optional amounts to being checked only when they have
            // a value, so leaving them unset passes. When one is set, zero fails just as a
            // negative value does: 0.00 fails, 0.01 passes.
            validator.RuleFor(x => x.ExchangeRate)
                .GreaterThan(0)
                .When(x => x.ExchangeRate.HasValue)
                .WithMessage(string.Format(L["FieldMustBeGreaterThan"], L["ExchangeRate"], 0));

            validator.RuleFor(x => x.LocalAmount)
                .GreaterThan(0)
                .When(x => x.LocalAmount.HasValue)
                .WithMessage(string.Format(L["FieldMustBeGreaterThan"], L["LocalAmount"], 0));

            validator.RuleFor(x => x.GrossAmount)
                .GreaterThan(0)
                .When(x => x.GrossAmount.HasValue)
                .WithMessage(string.Format(L["FieldMustBeGreaterThan"], L["GrossAmount"], 0));

            // Unlike the other amounts, commission may be zero: 0 passes and -1 fails. It also
            // uses its own localized message instead of the shared "must be greater than"
            // template.
            validator.RuleFor(x => x.CommissionAmount)
                .GreaterThanOrEqualTo(0)
                .When(x => x.CommissionAmount.HasValue)
                .WithMessage(L["BankTransaction_CommissionAmountCannotBeNegative"]);

            validator.RuleFor(x => x.NetAmount)
                .GreaterThan(0)
                .When(x => x.NetAmount.HasValue)
                .WithMessage(string.Format(L["FieldMustBeGreaterThan"], L["NetAmount"], 0));

            // Connects the finished rules to this instance; every rule must be added before this
            // line.
            this.ValidatorService = new ValidatorService<CreateBankTransactionInput>(validator, this);
        }

        /// <summary>
        /// Nullable so the form can start empty. The NotEmpty rule then rejects it until a real
        /// account is chosen.
        /// </summary>
        public Guid? BankAccountId 
        { 
            get => bankAccountId; 
            set => SetProperty(ref bankAccountId, value); 
        }

        /// <summary>
        /// A null value stays null, and surrounding spaces are removed, so "  TR-01 " is stored as
        /// "TR-01". CurrencyType, StatementReferenceNo and RelatedEntityType are trimmed the same
        /// way, while the code fields and Description keep their text as given.
        /// </summary>
        public string TransactionNo 
        { 
            get => transactionNo; 
            set => SetProperty(ref transactionNo, value?.Trim()); 
        }

        public string TransactionTypeCode 
        { 
            get => transactionTypeCode; 
            set => SetProperty(ref transactionTypeCode, value); 
        }

        public string DirectionCode 
        { 
            get => directionCode; 
            set => SetProperty(ref directionCode, value); 
        }

        public string StatusCode 
        { 
            get => statusCode; 
            set => SetProperty(ref statusCode, value); 
        }

        public DateTime? TransactionDate 
        { 
            get => transactionDate; 
            set => SetProperty(ref transactionDate, value); 
        }

        public DateTime? ValueDate 
        { 
            get => valueDate; 
            set => SetProperty(ref valueDate, value); 
        }

        /// <summary>
        /// Stays null until it is set, and only the GreaterThan(0) rule in InitializeAsync checks
        /// it.
        /// </summary>
        public decimal? Amount 
        { 
            get => amount; 
            set => SetProperty(ref amount, value); 
        }

        public string CurrencyType 
        { 
            get => currencyType; 
            set => SetProperty(ref currencyType, value?.Trim()); 
        }

        public decimal? ExchangeRate 
        { 
            get => exchangeRate; 
            set => SetProperty(ref exchangeRate, value); 
        }

        public decimal? LocalAmount 
        { 
            get => localAmount; 
            set => SetProperty(ref localAmount, value); 
        }

        public decimal? GrossAmount 
        { 
            get => grossAmount; 
            set => SetProperty(ref grossAmount, value); 
        }

        public decimal? CommissionAmount 
        { 
            get => commissionAmount; 
            set => SetProperty(ref commissionAmount, value); 
        }

        public decimal? NetAmount 
        { 
            get => netAmount; 
            set => SetProperty(ref netAmount, value); 
        }

        /// <summary>
        /// Optional counterpart links; none of them has a validation rule.
        /// </summary>
        public Guid? CurrentAccountId 
        { 
            get => currentAccountId; 
            set => SetProperty(ref currentAccountId, value); 
        }

        public Guid? CashAccountId 
        { 
            get => cashAccountId; 
            set => SetProperty(ref cashAccountId, value); 
        }

        public Guid? PosAccountId 
        { 
            get => posAccountId; 
            set => SetProperty(ref posAccountId, value); 
        }

        public Guid? ValuableDocumentId 
        { 
            get => valuableDocumentId; 
            set => SetProperty(ref valuableDocumentId, value); 
        }

        /// <summary>
        /// Reconciliation values carry no rules and no defaults, so they stay null unless they are
        /// set.
        /// </summary>
        public string ReconciliationStatusCode 
        { 
            get => reconciliationStatusCode; 
            set => SetProperty(ref reconciliationStatusCode, value); 
        }

        public DateTime? ReconciliationDate 
        { 
            get => reconciliationDate; 
            set => SetProperty(ref reconciliationDate, value); 
        }

        public string StatementReferenceNo 
        { 
            get => statementReferenceNo; 
            set => SetProperty(ref statementReferenceNo, value?.Trim()); 
        }

        public string Description 
        { 
            get => description; 
            set => SetProperty(ref description, value); 
        }

        public string RelatedEntityType 
        { 
            get => relatedEntityType; 
            set => SetProperty(ref relatedEntityType, value?.Trim()); 
        }

        public Guid? RelatedEntityId 
        { 
            get => relatedEntityId; 
            set => SetProperty(ref relatedEntityId, value); 
        }

        /// <summary>
        /// Free text with no trimming or rule, unlike the reference fields above.
        /// </summary>
        public string CancelReason 
        { 
            get => cancelReason; 
            set => SetProperty(ref cancelReason, value); 
        }

        /// <summary>
        /// Audit values have no defaults here and stay null until they are assigned.
        /// </summary>
        public Guid? CreatedByUserId 
        { 
            get => createdByUserId; 
            set => SetProperty(ref createdByUserId, value); 
        }

        public DateTime? CreatedDate 
        { 
            get => createdDate; 
            set => SetProperty(ref createdDate, value); 
        }

        public DateTime? UpdatedDate 
        { 
            get => updatedDate; 
            set => SetProperty(ref updatedDate, value); 
        }

        #region Members

        private Guid? bankAccountId;
        private string transactionNo;
        private string transactionTypeCode;
        private string directionCode;
        /// <summary>
        /// This default already satisfies the NotEmpty rule on StatusCode, so a new instance passes
        /// that check without input.
        /// </summary>
        private string statusCode = "Posted";
        /// <summary>
        /// Evaluated when the instance is constructed, in local time, so two instances created at
        /// different moments get different defaults. ValueDate gets its own separate DateTime.Now
        /// read.
        /// </summary>
        private DateTime? transactionDate = DateTime.Now;
        private DateTime? valueDate = DateTime.Now;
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
        #endregion Members
    }
}
