/*
 * Backs the form for adding or editing a case transaction: it stores the entered values, exposes
 * flags derived from the transaction type and builds FluentValidation rules whose checks depend on
 * that type. The constructor presets the date to the current local time and the numeric fields to
 * 0. InitializeAsync then attaches the validator, and the TransactionType setter announces the
 * derived properties whenever the type is assigned. Type codes are compared as exact,
 * case-sensitive strings.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Common;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Dtos
{
    public class AddOrEditCaseTransactionDto : ValidatableDto<int>
    {
        private DateTime? transactionDate;
        private string transactionType;
        private int? caseDefinitionId;
        private int? outputCaseDefinitionId;
        private int? inputCaseDefinitionId;
        private int? caseTransactionGroupId;
        private int? customerId;
        private string documentNumber;
        private decimal? debt;
        private decimal? receivable;
        private string remark;
        private int? transferId;
        private string receiptId;
        private decimal? amount;

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            // Messages are formatted once, here, from the localized strings available at
            // initialization, and ValidatorService is assigned only at the end of this method, so
            // none of these rules apply before InitializeAsync has run.
            InlineValidator<AddOrEditCaseTransactionDto> _validator = new InlineValidator<AddOrEditCaseTransactionDto>();

            _validator.RuleFor(x => x.TransactionType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TransactionType"]));

            // A customer is required only for the Collection and Payment types, the same two codes
            // that IsCustomerRelated reports as customer related.
            _validator.RuleFor(x => x.CustomerId).NotEmpty().When(x => x.TransactionType == "Collection" || x.TransactionType == "Payment")
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerId"]));

            _validator.RuleFor(x => x.CaseTransactionGroupId).NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CaseTransactionGroupId"]));

            _validator.RuleFor(x => x.InputCaseDefinitionId).NotEmpty().When(x => x.TransactionType == "Transfer")
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["InputCaseDefinitionId"]));

            _validator.RuleFor(x => x.OutputCaseDefinitionId).NotEmpty().When(x => x.TransactionType == "Transfer")
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["OutputCaseDefinitionId"]));

            // Rejects a transfer whose source and target are the same case: for example Input 3
            // and Output 3 fails, and because the constructor starts both at 0, a transfer left
            // untouched also fails this rule.
            _validator.RuleFor(x => x.OutputCaseDefinitionId).NotEqual(y => y.InputCaseDefinitionId).When(x => x.TransactionType == "Transfer")
                .WithMessage(L["CannotPerformedForTheSameCase"]);

            ValidatorService = new ValidatorService<AddOrEditCaseTransactionDto>(_validator, this);
        }

        public DateTime? TransactionDate { get => transactionDate; set => SetProperty(ref transactionDate, value); }
        public string TransactionType
        {
            get => transactionType;
            set
            {
                // IsCustomerRelated, IsTransfer and TransactionTypeName have no setters and are
                // computed from this field, so their change is announced here by hand; these three
                // notifications are raised on every assignment, even when the value did not
                // change.
                SetProperty(ref transactionType, value);
                OnPropertyChanged(nameof(IsCustomerRelated));
                OnPropertyChanged(nameof(IsTransfer));
                OnPropertyChanged(nameof(TransactionTypeName));
            }
        }
        /// <summary>
        /// Resolved from the host's service provider on every access, with no caching.
        /// </summary>
        private CaseTransactionTypeManager CaseTransactionTypeManager => Obmerio.Core.Common.HostManager.GetRequiredService<CaseTransactionTypeManager>();
        /// <summary>
        /// Looks up the first registered type whose Code equals the stored code and yields its
        /// DisplayName, or null when no code matches.
        /// </summary>
        public string TransactionTypeName => CaseTransactionTypeManager.TransactionTypes.FirstOrDefault(w => w.Code == transactionType)?.DisplayName;

        public int? CaseDefinitionId { get => caseDefinitionId; set => SetProperty(ref caseDefinitionId, value); }

        public int? OutputCaseDefinitionId { get => outputCaseDefinitionId; set => SetProperty(ref outputCaseDefinitionId, value); }
        public int? InputCaseDefinitionId { get => inputCaseDefinitionId; set => SetProperty(ref inputCaseDefinitionId, value); }

        public int? CaseTransactionGroupId { get => caseTransactionGroupId; set => SetProperty(ref caseTransactionGroupId, value); }

        public int? CustomerId { get => customerId; set => SetProperty(ref customerId, value); }

        public string DocumentNumber { get => documentNumber; set => SetProperty(ref documentNumber, value); }
        public decimal? Debt { get => debt; set => SetProperty(ref debt, value); }
        public decimal? Receivable { get => receivable; set => SetProperty(ref receivable, value); }
        public decimal? Amount { get => amount; set => SetProperty(ref amount, value); }
        public string Remark { get => remark; set => SetProperty(ref remark, value); }
        public int? TransferId { get => transferId; set => SetProperty(ref transferId, value); }
        public string ReceiptId { get => receiptId; set => SetProperty(ref receiptId, value); }

        public bool IsCustomerRelated => TransactionType == "Payment"
            || TransactionType == "Collection";

        public bool IsTransfer => TransactionType == "Transfer";

        public AddOrEditCaseTransactionDto() : base()
        {
            // Backing fields are set directly, bypassing the property setters. The text fields,
            // including TransactionType, stay null, so TransactionType fails its NotEmpty rule
            // until a type is chosen.
            transactionDate = DateTime.Now;
            caseDefinitionId = 0;
            outputCaseDefinitionId = 0;
            inputCaseDefinitionId = 0;
            caseTransactionGroupId = 0;
            customerId = 0;
            debt = 0;
            receivable = 0;
            transferId = 0;
            amount = 0;
        }
    }
}
