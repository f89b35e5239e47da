/*
 * Represents one stock transaction detail line for display and editing, with the same fields and
 * rules as the create input. Each property except InternalId routes through SetProperty, and every
 * value-type field is nullable so an unset value stays null. InitializeAsync attaches the checks:
 * ProductName must not be empty and Quantity must be greater than zero. These checks exist only
 * after InitializeAsync has run.
 */
using FluentValidation;
using System;
using System.Threading.Tasks;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.StockTransactionDetails
{
    public class StockTransactionDetailDto : ValidatableDto<Guid>
    {
        /// <summary>
        /// Plain auto-property that does not go through SetProperty, and no rule checks it.
        /// </summary>
        public int InternalId { get; set; }
        /// <summary>
        /// Nullable backing fields, so a missing amount, id or date can be told apart from 0 or an
        /// empty value.
        /// </summary>
        DateTime? transactionDate;
        Guid? receiptId;
        Guid? productId;
        string productName;
        string userName;
        string unitType;
        decimal? unitPrice;
        decimal? quantity;
        decimal? total;
        int? customerOrderNumber;
        decimal? vat;
        decimal? vatAmount;
        decimal? vatBase;
        decimal? discount;
        decimal? discountAmount;
        decimal? subTotal;
        decimal? entry;
        decimal? output;
        Guid? warehouseId;
        string remark;

        public DateTime? TransactionDate
        {
            get => transactionDate;
            set => SetProperty(ref transactionDate, value);
        }

        public Guid? ReceiptId
        {
            get => receiptId;
            set => SetProperty(ref receiptId, value);
        }

        public Guid? ProductId
        {
            get => productId;
            set => SetProperty(ref productId, value);
        }

        public string ProductName
        {
            get => productName;
            set => SetProperty(ref productName, value);
        }

        public string UserName
        {
            get => userName;
            set => SetProperty(ref userName, value);
        }

        public string UnitType
        {
            get => unitType;
            set => SetProperty(ref unitType, value);
        }

        /// <summary>
        /// UnitPrice, Quantity, Total and the VAT and discount figures are independent stored
        /// values; no calculation links them here.
        /// </summary>
        public decimal? UnitPrice
        {
            get => unitPrice;
            set => SetProperty(ref unitPrice, value);
        }

        public decimal? Quantity
        {
            get => quantity;
            set => SetProperty(ref quantity, value);
        }

        public decimal? Total
        {
            get => total;
            set => SetProperty(ref total, value);
        }

        public int? CustomerOrderNumber
        {
            get => customerOrderNumber;
            set => SetProperty(ref customerOrderNumber, value);
        }

        public decimal? Vat
        {
            get => vat;
            set => SetProperty(ref vat, value);
        }

        public decimal? VatAmount
        {
            get => vatAmount;
            set => SetProperty(ref vatAmount, value);
        }

        public decimal? VatBase
        {
            get => vatBase;
            set => SetProperty(ref vatBase, value);
        }

        public decimal? Discount
        {
            get => discount;
            set => SetProperty(ref discount, value);
        }

        public decimal? DiscountAmount
        {
            get => discountAmount;
            set => SetProperty(ref discountAmount, value);
        }

        public decimal? SubTotal
        {
            get => subTotal;
            set => SetProperty(ref subTotal, value);
        }

        public decimal? Entry
        {
            get => entry;
            set => SetProperty(ref entry, value);
        }

        public decimal? Output
        {
            get => output;
            set => SetProperty(ref output, value);
        }

        public Guid? WarehouseId
        {
            get => warehouseId;
            set => SetProperty(ref warehouseId, value);
        }

        public string Remark
        {
            get => remark;
            set => SetProperty(ref remark, value);
        }

        /// <summary>
        /// The base initialization is awaited before the validator is built. A new InlineValidator
        /// is created for each call, and ValidatorService is replaced with one that binds it to
        /// this object.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            InlineValidator<StockTransactionDetailDto> validator = new InlineValidator<StockTransactionDetailDto>();
            // Null, empty or whitespace-only names fail. The message text is fixed at this moment
            // in the current culture; it is refreshed only if InitializeAsync runs again.
            validator.RuleFor(x => x.ProductName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductName"]));
            // Traced: Quantity 3 passes, while 0 and -1 fail with the "must be greater than"
            // message built from the label and 0.
            validator.RuleFor(x => x.Quantity).GreaterThan(0).WithMessage(string.Format(L["FieldMustBeGreaterThan"], L["Quantity"], 0));
            ValidatorService = new ValidatorService<StockTransactionDetailDto>(validator, this);
        }
    }
}
