/*
 * Holds one editable line of a stock transaction as nullable fields, each exposed through a
 * property whose setter goes through the base class's SetProperty. Validation is not in place when
 * the object is built. InitializeAsync must run first: it awaits the base setup, then builds
 * FluentValidation rules and attaches them through a new ValidatorService bound to this instance.
 * Only ProductName and Quantity have rules. Every other value, including the price, VAT and
 * discount figures, is stored as set, and no rule relates one value to another.
 */
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using FluentValidation;
using System;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;

namespace Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.Dtos
{
    public class AddOrEditStockTransactionDetailDto : ValidatableDto<int>
    {
		/// <summary>
		/// Backing fields are nullable, so a value that was never set reads as null rather than 0
		/// or DateTime.MinValue.
		/// </summary>
		private DateTime? transactionDate;
		private int? receiptId;
		private int? productId;
		private string productName;
		private string userName;
		private string unitType;
		private decimal? unitPrice;
		private decimal? quantity;
		private decimal? total;
		private int? customerOrderNumber;
		private decimal? vat;
		private decimal? vatAmount;
		private decimal? vatBase;
		private decimal? discount;
		private decimal? discountAmount;
		private decimal? subTotal;
		private decimal? entry;
		private decimal? output;
		private string remark;

        /// <summary>
        /// Each call builds a new validator and replaces ValidatorService, so a second call rebinds
        /// the rules instead of adding to them. The messages are formatted here with string.Format,
        /// so the localized text is fixed when this method runs.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            var validator = new InlineValidator<AddOrEditStockTransactionDetailDto>();
            // NotEmpty rejects null, an empty string and a whitespace-only string such as "  ".
            validator.RuleFor(x => x.ProductName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductName"]));
            // The template gets the localized field name as its first argument and 0 as its
            // second. Quantity is nullable, and FluentValidation's GreaterThan lets a null value
            // pass, so only a set value of 0 or below fails: 0 and -1 are rejected, while 0.5 and
            // null pass.
            validator.RuleFor(x => x.Quantity).GreaterThan(0).WithMessage(string.Format(L["FieldMustBeGreaterThan"], L["Quantity"], 0));
            ValidatorService = new ValidatorService<AddOrEditStockTransactionDetailDto>(validator, this);
        }

        public DateTime? TransactionDate { get => transactionDate; set => SetProperty(ref transactionDate, value); }
        public int? ReceiptId { get => receiptId; set => SetProperty(ref receiptId, value); }
        public int? ProductId { get => productId; set => SetProperty(ref productId, value); }
        public string ProductName { get => productName; set => SetProperty(ref productName, value); }
        public string UserName { get => userName; set => SetProperty(ref userName, value); }
        public string UnitType { get => unitType; set => SetProperty(ref unitType, value); }
        public decimal? UnitPrice { get => unitPrice; set => SetProperty(ref unitPrice, value); }
        public decimal? Quantity { get => quantity; set => SetProperty(ref quantity, value); }
        public decimal? Total { get => total; set => SetProperty(ref total, value); }
        public int? CustomerOrderNumber { get => customerOrderNumber; set => SetProperty(ref customerOrderNumber, value); }
        public decimal? Vat { get => vat; set => SetProperty(ref vat, value); }
        public decimal? VatAmount { get => vatAmount; set => SetProperty(ref vatAmount, value); }
        public decimal? VatBase { get => vatBase; set => SetProperty(ref vatBase, value); }
        public decimal? Discount { get => discount; set => SetProperty(ref discount, value); }
        public decimal? DiscountAmount { get => discountAmount; set => SetProperty(ref discountAmount, value); }
        public decimal? SubTotal { get => subTotal; set => SetProperty(ref subTotal, value); }
        public decimal? Entry { get => entry; set => SetProperty(ref entry, value); }
        public decimal? Output { get => output; set => SetProperty(ref output, value); }
        public string Remark { get => remark; set => SetProperty(ref remark, value); }
    }
}
