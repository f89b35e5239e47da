/*
 * Holds a customer transaction as it is read or edited, with the customer name and case definition
 * name carried alongside it. Every property except InternalId stores its value through
 * SetProperty. InitializeAsync awaits the base initialization and then builds the validator.
 * ValidatorService is assigned only at the end of that call, so these rules take effect only after
 * InitializeAsync completes.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;


namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerTransactions
{
    public class CustomerTransactionDto : ValidatableDto<Guid>
    {
        private Guid? customerId;
        public Guid? CustomerId
        {
            get { return customerId; }
            set { SetProperty(ref customerId, value); }
        }

        private string transactionType;
        public string TransactionType
        {
            get { return transactionType; }
            set { SetProperty(ref transactionType, value); }
        }

        private string documentNumber;
        public string DocumentNumber
        {
            get { return documentNumber; }
            set { SetProperty(ref documentNumber, value); }
        }

        private string invoiceNumber;
        public string InvoiceNumber
        {
            get { return invoiceNumber; }
            set { SetProperty(ref invoiceNumber, value); }
        }

        private DateTime? documentDate;
        public DateTime? DocumentDate
        {
            get { return documentDate; }
            set { SetProperty(ref documentDate, value); }
        }

        private decimal? debt;
        public decimal? Debt
        {
            get { return debt; }
            set { SetProperty(ref debt, value); }
        }

        private decimal? receivable;
        public decimal? Receivable
        {
            get { return receivable; }
            set { SetProperty(ref receivable, value); }
        }

        private string remark;
        public string Remark
        {
            get { return remark; }
            set { SetProperty(ref remark, value); }
        }

        private string receiptId;
        public string ReceiptId
        {
            get { return receiptId; }
            set { SetProperty(ref receiptId, value); }
        }

        /// <summary>
        /// InternalId is a plain auto-property that is read and written directly, without
        /// SetProperty, unlike every other property here. No validation rule covers it.
        /// </summary>
        public int InternalId { get; set; }

        private Guid? caseDefinitionId;

        public Guid? CaseDefinitionId
        {
            get { return caseDefinitionId; }
            set { SetProperty(ref caseDefinitionId, value); }
        }

        private string caseDefinitionName;

        public string CaseDefinitionName
        {
            get { return caseDefinitionName; }
            set { SetProperty(ref caseDefinitionName, value); }
        }

        private string customerName;

        public string CustomerName
        {
            get { return customerName; }
            set { SetProperty(ref customerName, value); }
        }

        public async override Task InitializeAsync()
        {
            await base.InitializeAsync();
            InlineValidator<CustomerTransactionDto> validator = new InlineValidator<CustomerTransactionDto>();

            // Only TransactionType, CustomerId, DocumentNumber and DocumentDate are required.
            // Unlike the create input there is no Amount rule, and Debt, Receivable,
            // InvoiceNumber, ReceiptId, Remark, the case definition fields and CustomerName may
            // all be left empty. NotEmpty also rejects a Guid.Empty CustomerId and strings that
            // contain only whitespace.
            validator.RuleFor(x => x.TransactionType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TransactionType"]));
            validator.RuleFor(x => x.CustomerId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerId"]));
            validator.RuleFor(x => x.DocumentNumber).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DocumentNumber"]));
            validator.RuleFor(x => x.DocumentDate).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DocumentDate"]));

            // Each call to InitializeAsync replaces ValidatorService with a new one built from
            // these rules and bound to this instance.
            ValidatorService = new ValidatorService<CustomerTransactionDto>(validator, this);
        }
    }
}
