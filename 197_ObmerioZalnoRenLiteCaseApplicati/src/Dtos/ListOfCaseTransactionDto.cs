/*
 * Carries one case transaction row for a list: its stored ids and amounts, plus CustomerName and
 * CaseTransactionGroupName for display next to the ids. InitializeAsync attaches a
 * FluentValidation validator with the non-transfer rules of the add or edit form: a type is
 * required, a customer is required for Collection or Payment, and a group is always required. With
 * no constructor of its own, every field starts null, including the ids and amounts.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Dtos
{
    public class ListOfCaseTransactionDto : ValidatableDto<int>
    {
        private DateTime? transactionDate;
        private string transactionType;
        private int? caseDefinitionId;
        private int? caseTransactionGroupId;
        private int? customerId;
        private string documentNumber;
        private decimal? debt;
        private decimal? receivable;
        private string remark;
        private int? transferId;
        private string receiptId;
        private string customerName;
        private string caseTransactionGroupName;

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            InlineValidator<ListOfCaseTransactionDto> _validator = new InlineValidator<ListOfCaseTransactionDto>();

            // Messages are built once from the localized strings available at initialization, and
            // ValidatorService is assigned only after every rule is added.
            _validator.RuleFor(x => x.TransactionType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TransactionType"]));

            // The type comparison is exact and case-sensitive, so a value such as payment in lower
            // case does not make the customer required.
            _validator.RuleFor(x => x.CustomerId).NotEmpty().When(x => x.TransactionType == "Collection" || x.TransactionType == "Payment")
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerId"]));

            _validator.RuleFor(x => x.CaseTransactionGroupId).NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CaseTransactionGroupId"]));

            ValidatorService = new ValidatorService<ListOfCaseTransactionDto>(_validator, this);
        }

        public DateTime? TransactionDate { get => transactionDate; set => SetProperty(ref transactionDate, value); }
        /// <summary>
        /// Unlike the add or edit form, setting the type raises no extra notifications, because
        /// this class has no properties computed from it.
        /// </summary>
        public string TransactionType { get => transactionType; set => SetProperty(ref transactionType, value); }
        public int? CaseDefinitionId { get => caseDefinitionId; set => SetProperty(ref caseDefinitionId, value); }
        public int? CaseTransactionGroupId { get => caseTransactionGroupId; set => SetProperty(ref caseTransactionGroupId, value); }
        public int? CustomerId { get => customerId; set => SetProperty(ref customerId, value); }
        public string DocumentNumber { get => documentNumber; set => SetProperty(ref documentNumber, value); }
        public decimal? Debt { get => debt; set => SetProperty(ref debt, value); }
        public decimal? Receivable { get => receivable; set => SetProperty(ref receivable, value); }
        public string Remark { get => remark; set => SetProperty(ref remark, value); }
        public int? TransferId { get => transferId; set => SetProperty(ref transferId, value); }
        public string ReceiptId { get => receiptId; set => SetProperty(ref receiptId, value); }
        public string CustomerName { get => customerName; set => SetProperty(ref customerName, value); }
        public string CaseTransactionGroupName { get => caseTransactionGroupName; set => SetProperty(ref caseTransactionGroupName, value); }
    }
}
