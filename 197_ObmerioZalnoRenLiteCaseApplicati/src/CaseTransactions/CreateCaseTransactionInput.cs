/*
 * Holds the user's entries for a new case transaction, with the date defaulting to now and the
 * amounts to zero. It validates by type: a customer is required for collections and payments, and
 * two different case definitions are required for transfers. Setting TransactionType also
 * announces the derived IsCustomerRelated, IsTransfer and TransactionTypeName values, so bound
 * views refresh them together. TransactionTypeName looks up its label through the shared type
 * manager, resolved by name from HostManager, so that registration must exist before the name is
 * read.
 */
using Obmerio.Core.Dtos;
using FluentValidation;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Common;
using Obmerio.Core;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactions
{
    public class CreateCaseTransactionInput : ValidatableDto<Guid>
    {
        private int internalId;

        /// <summary>
        /// DateTime.Now gives local time. TransactionType stays null until it is set, so a fresh
        /// instance would fail the required-type rule.
        /// </summary>
        public CreateCaseTransactionInput()
        {
            transactionDate = DateTime.Now;
            debt = 0;
            receivable = 0;
            amount = 0;
        }

        /// <summary>
        /// Uses the same two rules as the transaction DTO, plus three transfer-only rules. As
        /// there, nothing validates until this method has been awaited.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            var validator = new InlineValidator<CreateCaseTransactionInput>();

            validator.RuleFor(x => x.TransactionType)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L[nameof(TransactionType)]));

            validator.RuleFor(x => x.CustomerId)
                .NotEmpty().When(x => x.TransactionType == "Collection" || x.TransactionType == "Payment")
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L[nameof(CustomerId)]));

            // A transfer needs both ends. If either definition is missing, NotEmpty fails for that
            // field with its own localized message.
            validator.RuleFor(x => x.InputCaseDefinitionId)
                 .NotEmpty().When(x => x.TransactionType == "Transfer")
                 .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L[nameof(InputCaseDefinitionId)]));

            validator.RuleFor(x => x.OutputCaseDefinitionId)
                 .NotEmpty().When(x => x.TransactionType == "Transfer")
                 .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L[nameof(OutputCaseDefinitionId)]));

            // Rejects a transfer whose two ends match. For example, input A with output A gives
            // the CannotPerformedForTheSameCase message, while A to B passes.
            validator.RuleFor(x => x.OutputCaseDefinitionId)
                 .NotEqual(y => y.InputCaseDefinitionId).When(x => x.TransactionType == "Transfer")
                 .WithMessage(L["CannotPerformedForTheSameCase"]);



            ValidatorService = new ValidatorService<CreateCaseTransactionInput>(validator, this);
        }


        /// <summary>
        /// Unlike InternalId on the DTO, this one goes through SetProperty like the other
        /// properties.
        /// </summary>
        public int InternalId
        {
            get => internalId;
            set => SetProperty(ref internalId, value);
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
            set
            {
                // The three derived properties are announced whatever SetProperty reports, so they
                // are raised even when the same value is assigned again.
                SetProperty(ref transactionType, value);

                OnPropertyChanged(nameof(IsCustomerRelated));
                OnPropertyChanged(nameof(IsTransfer));
                OnPropertyChanged(nameof(TransactionTypeName));
            }
        }

        /// <summary>
        /// Resolved again on every read, by the same name that the module registers.
        /// </summary>
        private CaseTransactionTypeManager caseTransactionTypeManager =>
               HostManager.GetRequiredService<IManagerLoader>("CaseTransactionTypeManager") as CaseTransactionTypeManager;

        /// <summary>
        /// Matches Code exactly. For example, "Transfer" gives the localized transfer label, while
        /// an unknown or null type yields null through the ?. operator.
        /// </summary>
        public string TransactionTypeName => caseTransactionTypeManager.TransactionTypes.
                                                    FirstOrDefault(w => w.Code == transactionType)?.DisplayName;

        Guid? caseDefinitionId;
        public Guid? CaseDefinitionId
        {
            get => caseDefinitionId;
            set
            {
                SetProperty(ref caseDefinitionId, value);
            }
        }

        Guid? outputCaseDefinitionId;
        public Guid? OutputCaseDefinitionId
        {
            get => outputCaseDefinitionId;
            set => SetProperty(ref outputCaseDefinitionId, value);
        }


        Guid? inputCaseDefinitionId;
        public Guid? InputCaseDefinitionId
        {
            get => inputCaseDefinitionId;
            set => SetProperty(ref inputCaseDefinitionId, value);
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

        decimal? amount;
        public decimal? Amount
        {
            get => amount;
            set => SetProperty(ref amount, value);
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

        /// <summary>
        /// Both values are recomputed on each read from the raw type string, using the same
        /// case-sensitive codes the validators check.
        /// </summary>
        public bool IsCustomerRelated => TransactionType == "Payment" || TransactionType == "Collection";
        public bool IsTransfer => TransactionType == "Transfer";
    }
}
