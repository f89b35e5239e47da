/*
 * Represents one stock transaction line as nullable fields behind properties whose setters call
 * the base class's SetProperty. The fields and rules match AddOrEditStockTransactionDetailDto line
 * for line, but the two classes are separate, so a change to one does not carry over to the other.
 * Rules apply only once InitializeAsync has awaited the base setup and attached an inline
 * FluentValidation validator through a ValidatorService bound to this instance. Only ProductName
 * and Quantity are checked.
 */
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using FluentValidation;
using System;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;

namespace Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.Dtos
{
    public class ListOfStockTransactionDetailDto : ValidatableDto<int>
    {
		/// <summary>
		/// Every amount and identifier is nullable, so a missing value reads as null and not as
		/// zero.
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
        /// Builds the validator only after the base initialization completes. Running it again
        /// replaces ValidatorService rather than adding rules. The localized messages are formatted
        /// once here and are not refreshed afterwards.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            var validator = new InlineValidator<ListOfStockTransactionDetailDto>();
            // ProductName fails when it is null, "" or whitespace only. ProductId has no rule, so
            // a line can pass with a name and no id.
            validator.RuleFor(x => x.ProductName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductName"]));
            // FluentValidation's GreaterThan skips null on a nullable property. A Quantity of null
            // passes, 0 or -2 fails, and 1.5 passes. The message template receives the localized
            // field name and the number 0.
            validator.RuleFor(x => x.Quantity).GreaterThan(0).WithMessage(string.Format(L["FieldMustBeGreaterThan"], L["Quantity"], 0));
            ValidatorService = new ValidatorService<ListOfStockTransactionDetailDto>(validator, this);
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
