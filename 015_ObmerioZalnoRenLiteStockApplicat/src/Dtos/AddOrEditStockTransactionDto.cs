/*
 * Carries the editable fields of a stock transaction record: dates, customer and seller details,
 * payment amounts, totals and shipment data. Each value is a nullable field set through the base
 * class's SetProperty. The rules exist only after InitializeAsync has awaited the base setup and
 * attached a FluentValidation validator through a ValidatorService bound to this instance.
 * ReceiptType is the only checked value. Total, Discount, RowDiscount, GrandTotal, Cash,
 * CreditCard and OnCredit are stored independently, so no check here requires them to add up.
 */
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using FluentValidation;
using System;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;

namespace Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.Dtos
{
    public class AddOrEditStockTransactionDto : ValidatableDto<int>
    {
		/// <summary>
		/// Every field is nullable or a string, so an unset date or amount stays null instead of
		/// taking a default value.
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
		private int? caseDefinitionId;
		private string sellerName;
		private decimal? rowDiscount;
		private decimal? cash;
		private decimal? creditCard;
		private decimal? onCredit;
		private int? caseDefinitionId2;
		private DateTime? maturityDate;
		private DateTime? shipmentDate;
		private string shipmentStatus;
		private string shipmentRemark;

        /// <summary>
        /// The base setup is awaited before the validator is built. Each call creates a new
        /// validator and replaces ValidatorService, so it can be repeated without stacking rules.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            var validator = new InlineValidator<AddOrEditStockTransactionDto>();
            // NotEmpty fails for null, "" and whitespace such as "  ". The message is built once
            // here from the localized template and the localized field name.
            validator.RuleFor(x => x.ReceiptType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ReceiptType"]));
            ValidatorService = new ValidatorService<AddOrEditStockTransactionDto>(validator, this);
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
        /// <summary>
        /// CaseDefinitionId and CaseDefinitionId2 are separate nullable values, and no rule links
        /// or requires either one.
        /// </summary>
        public int? CaseDefinitionId { get => caseDefinitionId; set => SetProperty(ref caseDefinitionId, value); }
        public string SellerName { get => sellerName; set => SetProperty(ref sellerName, value); }
        public decimal? RowDiscount { get => rowDiscount; set => SetProperty(ref rowDiscount, value); }
        public decimal? Cash { get => cash; set => SetProperty(ref cash, value); }
        public decimal? CreditCard { get => creditCard; set => SetProperty(ref creditCard, value); }
        public decimal? OnCredit { get => onCredit; set => SetProperty(ref onCredit, value); }
        public int? CaseDefinitionId2 { get => caseDefinitionId2; set => SetProperty(ref caseDefinitionId2, value); }
        /// <summary>
        /// MaturityDate, ShipmentDate and TransactionDate are not compared with each other, so any
        /// order of dates is accepted.
        /// </summary>
        public DateTime? MaturityDate { get => maturityDate; set => SetProperty(ref maturityDate, value); }
        public DateTime? ShipmentDate { get => shipmentDate; set => SetProperty(ref shipmentDate, value); }
        public string ShipmentStatus { get => shipmentStatus; set => SetProperty(ref shipmentStatus, value); }
        public string ShipmentRemark { get => shipmentRemark; set => SetProperty(ref shipmentRemark, value); }
    }
}
