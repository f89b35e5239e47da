/*
 * Carries the fields entered to create a customer transaction and checks them before they are
 * used. Each property stores its value through SetProperty. Amount is the exception on reads: when
 * it has not been set explicitly, it falls back to Debt or Receivable. InitializeAsync must run
 * before validation, because it finishes the base initialization and then builds the inline
 * FluentValidation rules that ValidatorService applies.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Localization;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using FluentValidation;


namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerTransactions
{
    public class CreateCustomerTransactionInput : ValidatableDto<Guid>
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

        private decimal? amount;
        public decimal? Amount
        {
            get
            {
                // An explicit amount wins. Otherwise the getter returns Debt when it is positive,
                // and Receivable when it is not. For example, with amount null, debt 150 and
                // receivable 0 the result is 150. With debt 0 or null and receivable 80 the result
                // is 80. With all three null the result is null. A null debt makes the lifted
                // comparison false, so Receivable is chosen.
                return amount ?? (debt > 0 ? debt: receivable);
            }
            set { SetProperty(ref amount, value); }
        }

        public async override Task InitializeAsync()
        {
            await base.InitializeAsync();
            InlineValidator<CreateCustomerTransactionInput> validator = new InlineValidator<CreateCustomerTransactionInput>();

            // NotEmpty rejects null, empty or whitespace-only strings and default values. A
            // Guid.Empty CustomerId or an Amount of 0 therefore fails just as a missing one does.
            // Amount is read through its getter, so a positive Debt or a non-zero Receivable
            // satisfies the rule without Amount being set.
            validator.RuleFor(x => x.TransactionType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TransactionType"]));
            validator.RuleFor(x => x.CustomerId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerId"]));
            validator.RuleFor(x => x.DocumentNumber).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DocumentNumber"]));
            validator.RuleFor(x => x.Amount).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Amount"]));
            validator.RuleFor(x => x.DocumentDate).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DocumentDate"]));

            // This binds the rules to this instance. ValidatorService is only assigned once
            // InitializeAsync has run.
            ValidatorService = new ValidatorService<CreateCustomerTransactionInput>(validator, this);
        }
    }
}
