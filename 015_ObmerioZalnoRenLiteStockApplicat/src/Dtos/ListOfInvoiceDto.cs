/*
 * Holds one invoice-style transaction record with customer, payment, total and document fields,
 * each a nullable field set through the base class's SetProperty. InitializeAsync must complete
 * before validation applies: it awaits the base setup, then attaches a FluentValidation validator
 * through a new ValidatorService for this instance. Both ReceiptType and DocumentNumber must be
 * non-blank. The monetary values are stored without any rule tying Total, Discount, GrandTotal or
 * the payment amounts together.
 */
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using FluentValidation;
using System;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;

namespace Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.Dtos
{
    public class ListOfInvoiceDto : ValidatableDto<int>
    {
		/// <summary>
		/// Nullable types let an unfilled value stay null instead of becoming 0 or a default date.
		/// </summary>
		private DateTime? transactionDate;
		private string receiptType;
		private string userName;
		private int? customerId;
		private string customerName;
		private string paymentType;
		private decimal? total;
		private decimal? discount;
		private decimal? grandTotal;
		private string documentNumber;
		private string invoiceNumber;
		private string remark;
		private decimal? cash;
		private decimal? creditCard;
		private decimal? onCredit;
		private DateTime? maturityDate;

        /// <summary>
        /// Replaces ValidatorService on each call with a newly built validator. Message text is
        /// formatted now, so later changes to the localized strings do not affect an object that is
        /// already initialized.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            var validator = new InlineValidator<ListOfInvoiceDto>();
            // NotEmpty treats null, "" and whitespace-only text as empty.
            validator.RuleFor(x => x.ReceiptType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ReceiptType"]));
            // DocumentNumber is required here, unlike in AddOrEditStockTransactionDto, which
            // checks only ReceiptType. A record with DocumentNumber "  " fails with the localized
            // "FieldCantBeNullOrEmpty" message.
            validator.RuleFor(x => x.DocumentNumber).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DocumentNumber"]));
            ValidatorService = new ValidatorService<ListOfInvoiceDto>(validator, this);
        }

        public DateTime? TransactionDate { get => transactionDate; set => SetProperty(ref transactionDate, value); }
        public string ReceiptType { get => receiptType; set => SetProperty(ref receiptType, value); }
        public string UserName { get => userName; set => SetProperty(ref userName, value); }
        public int? CustomerId { get => customerId; set => SetProperty(ref customerId, value); }
        public string CustomerName { get => customerName; set => SetProperty(ref customerName, value); }
        public string PaymentType { get => paymentType; set => SetProperty(ref paymentType, value); }
        public decimal? Total { get => total; set => SetProperty(ref total, value); }
        public decimal? Discount { get => discount; set => SetProperty(ref discount, value); }
        public decimal? GrandTotal { get => grandTotal; set => SetProperty(ref grandTotal, value); }
        public string DocumentNumber { get => documentNumber; set => SetProperty(ref documentNumber, value); }
        public string InvoiceNumber { get => invoiceNumber; set => SetProperty(ref invoiceNumber, value); }
        public string Remark { get => remark; set => SetProperty(ref remark, value); }
        public decimal? Cash { get => cash; set => SetProperty(ref cash, value); }
        public decimal? CreditCard { get => creditCard; set => SetProperty(ref creditCard, value); }
        public decimal? OnCredit { get => onCredit; set => SetProperty(ref onCredit, value); }
        public DateTime? MaturityDate { get => maturityDate; set => SetProperty(ref maturityDate, value); }
    }
}
