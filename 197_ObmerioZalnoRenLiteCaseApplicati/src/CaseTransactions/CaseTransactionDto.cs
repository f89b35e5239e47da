/*
 * Carries one existing case transaction as change-notifying properties and builds its validation
 * rules when it is initialized. The transaction type is always required, and a customer is
 * required only for collections and payments.
 */
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactions
{
    public class CaseTransactionDto : ValidatableDto<Guid>
    {
        /// <summary>
        /// Unlike the other properties, this is a plain auto-property that does not go through
        /// SetProperty.
        /// </summary>
        public int InternalId { get; set; }

        /// <summary>
        /// The validator and ValidatorService are created only here, so validation is not wired up
        /// until this method has been awaited. Base initialization is awaited first.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            var validator = new InlineValidator<CaseTransactionDto>();

            // For strings, NotEmpty rejects null, empty and whitespace-only values. The message
            // puts the localized field name into the localized template.
            validator.RuleFor(x => x.TransactionType)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L[nameof(TransactionType)]));

            // The type match is exact and case-sensitive. For example, "payment" in lower case
            // does not make CustomerId required, while "Payment" does.
            validator.RuleFor(x => x.CustomerId)
                .NotEmpty().When(x => x.TransactionType == "Collection" || x.TransactionType == "Payment")
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L[nameof(CustomerId)]));

            // Wraps the finished rule set together with this instance, so the rules check this
            // object's current values.
            ValidatorService = new ValidatorService<CaseTransactionDto>(validator, this);
        }

        DateTime? transactionDate;
        public DateTime? TransactionDate
        {
            get => transactionDate;
            set => SetProperty(ref transactionDate, value);
        }

        string transactionType;
        public string TransactionType
        {
            get => transactionType;
            set => SetProperty(ref transactionType, value);
        }

        Guid? caseDefinitionId;
        public Guid? CaseDefinitionId
        {
            get => caseDefinitionId;
            set => SetProperty(ref caseDefinitionId, value);
        }

        Guid? caseTransactionGroupId;
        public Guid? CaseTransactionGroupId
        {
            get => caseTransactionGroupId;
            set => SetProperty(ref caseTransactionGroupId, value);
        }

        Guid? customerId;
        public Guid? CustomerId
        {
            get => customerId;
            set => SetProperty(ref customerId, value);
        }

        string documentNumber;
        public string DocumentNumber
        {
            get => documentNumber;
            set => SetProperty(ref documentNumber, value);
        }

        decimal? debt;
        public decimal? Debt
        {
            get => debt;
            set => SetProperty(ref debt, value);
        }

        decimal? receivable;
        public decimal? Receivable
        {
            get => receivable;
            set => SetProperty(ref receivable, value);
        }

        string remark;
        public string Remark
        {
            get => remark;
            set => SetProperty(ref remark, value);
        }

        Guid? transferId;
        public Guid? TransferId
        {
            get => transferId;
            set => SetProperty(ref transferId, value);
        }

        string receiptId;
        public string ReceiptId
        {
            get => receiptId;
            set => SetProperty(ref receiptId, value);
        }

        string customerName;
        public string CustomerName
        {
            get => customerName;
            set => SetProperty(ref customerName, value);
        }

        string caseTransactionGroupName;
        public string CaseTransactionGroupName
        {
            get => caseTransactionGroupName;
            set => SetProperty(ref caseTransactionGroupName, value);
        }
    }
}
