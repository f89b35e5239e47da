/*
 * Holds an edited case transaction and validates it by type, so which fields InitializeAsync
 * requires depends on the TransactionType code. That code also drives three computed properties,
 * IsCustomerRelated, IsTransfer and TransactionTypeName, and the TransactionType setter raises
 * their change notifications. The constructor seeds the date and the three amounts. The display
 * name comes from a manager resolved through HostManager on each read.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Common;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactions
{
    public class UpdateCaseTransactionInput : ValidatableDto<Guid>
    {
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            var caseTransactionValidator = new InlineValidator<UpdateCaseTransactionInput>();


            // NotEmpty rejects null, empty and whitespace-only codes; unlike the name fields
            // elsewhere, TransactionType is not trimmed on set.
            caseTransactionValidator.RuleFor(x => x.TransactionType)
           .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TransactionType"]));

            // Type codes are compared case-sensitively, so a customer is required for exactly
            // "Collection" and "Payment", the same two codes IsCustomerRelated tests. On a Guid?
            // NotEmpty fails for null and for Guid.Empty.
            caseTransactionValidator.RuleFor(x => x.CustomerId)
            .NotEmpty().When(x=> x.TransactionType == "Collection" || x.TransactionType == "Payment")
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerId"]));

            caseTransactionValidator.RuleFor(x => x.InputCaseDefinitionId)
            .NotEmpty().When(x => x.TransactionType == "Transfer")
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["InputCaseDefinitionId"]));

            caseTransactionValidator.RuleFor(x => x.OutputCaseDefinitionId)
            .NotEmpty().When(x => x.TransactionType == "Transfer")
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["OutputCaseDefinitionId"]));

            // For a transfer, the source and target cases must differ. With both set to the same
            // id, this rule fails with the CannotPerformedForTheSameCase message, alongside the
            // two required-case rules above.
            caseTransactionValidator.RuleFor(x => x.OutputCaseDefinitionId).NotEqual(y => y.InputCaseDefinitionId).When(x => x.TransactionType == "Transfer")
            .WithMessage(L["CannotPerformedForTheSameCase"]);

            ValidatorService = new ValidatorService<UpdateCaseTransactionInput>(caseTransactionValidator, this);
        }
        private int internalId;
        public int InternalId { get { return internalId; } set { SetProperty(ref internalId, value); } }
        private DateTime? transactionDate;
        public DateTime? TransactionDate
        {
            get { return transactionDate; }
            set { SetProperty(ref transactionDate, value); }
        }

        private string transactionType;
        public string TransactionType
        {
            get { return transactionType; }
            // IsCustomerRelated, IsTransfer and TransactionTypeName have no setters and are
            // computed from the type, so their notifications are raised here; otherwise anything
            // bound to them would keep stale values after the type changes.
            set { SetProperty(ref transactionType, value); OnPropertyChanged(nameof(IsCustomerRelated)); OnPropertyChanged(nameof(IsTransfer)); OnPropertyChanged(nameof(TransactionTypeName)); }
        }
        CaseTransactionTypeManager caseTransactionTypeManager
        {
            // Resolved by name on every access and cast with as, so the result is null if the
            // registered loader is not a CaseTransactionTypeManager.
            get { return HostManager.GetRequiredService<IManagerLoader>("CaseTransactionTypeManager") as CaseTransactionTypeManager; }
        }
        /// <summary>
        /// Returns the DisplayName of the first transaction type whose Code equals the current
        /// code, or null when none matches, for example when TransactionType is null or unknown.
        /// </summary>
        public string TransactionTypeName => caseTransactionTypeManager.TransactionTypes.FirstOrDefault(w => w.Code == transactionType)?.DisplayName;
        private Guid? caseDefinitionId;
        public Guid? CaseDefinitionId { get { return caseDefinitionId; } set { SetProperty(ref caseDefinitionId, value); } }
        private Guid? outputCaseDefinitionId;
        public Guid? OutputCaseDefinitionId { get { return outputCaseDefinitionId; } set { SetProperty(ref outputCaseDefinitionId, value); } }
        private Guid? inputCaseDefinitionId;
        public Guid? InputCaseDefinitionId { get { return inputCaseDefinitionId; } set { SetProperty(ref inputCaseDefinitionId, value); } }
        private Guid? caseTransactionGroupId;
        public Guid? CaseTransactionGroupId { get { return caseTransactionGroupId; } set { SetProperty(ref caseTransactionGroupId, value); } }
      
        private Guid? customerId;
        public Guid? CustomerId { get { return customerId; } set { SetProperty(ref customerId, value); } }

        private string documentNumber;
        public string DocumentNumber { get { return documentNumber; } set { SetProperty(ref documentNumber, value); } }
        private decimal? debt;
        public decimal? Debt { get { return debt; } set { SetProperty(ref debt, value); } }
        private decimal? receivable;
        public decimal? Receivable { get { return receivable; } set { SetProperty(ref receivable, value); } }
        private decimal? amount;
        public decimal? Amount { get { return amount; } set { SetProperty(ref amount, value); } }
        private string remark;
        public string Remark { get { return remark; } set { SetProperty(ref remark, value); } }

        private Guid? transferId;
        public Guid? TransferId { get { return transferId; } set { SetProperty(ref transferId, value); } }

        private string receiptId;
        public string ReceiptId { get { return receiptId; } set { SetProperty(ref receiptId, value); } }
        public bool IsCustomerRelated => TransactionType == "Payment" || TransactionType == "Collection";
        public bool IsTransfer => TransactionType == "Transfer";
        public UpdateCaseTransactionInput()
        {
            // Defaults are written to the backing fields rather than through the properties, so
            // SetProperty is not invoked for them; the date is local time from DateTime.Now.
            transactionDate = DateTime.Now;
            debt = 0;
            receivable = 0;
            amount = 0;   
        }
    }
}
