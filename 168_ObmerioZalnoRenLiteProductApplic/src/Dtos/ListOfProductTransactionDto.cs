/*
 * Holds one product stock movement row: its date, a receipt id and type, the product, user,
 * customer, unit type and unit price, entry, output and total amounts, and a shipment status.
 * InitializeAsync awaits the base setup, then builds a validator whose only rule requires
 * ProductName, and wraps it with this instance in a ValidatorService. Each property reads its
 * field and writes it through SetProperty.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Dtos
{
    public class ListOfProductTransactionDto : ValidatableDto<int>
    {
        DateTime? transactionDate;

        /// <summary>
        /// Receipt id and type are kept as separate values, and neither is validated.
        /// </summary>
        int? receiptId;
        string receiptType;

        int? productId;
        string userName;
        string unitType;
        decimal? unitPrice;
        string customerName;
        string productName;
        /// <summary>
        /// Entry, output and total are independent values. This class does not derive the total
        /// from the other two.
        /// </summary>
        decimal? entry;
        decimal? output;
        decimal? total;
        string shipmentStatus;

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            var validator = new InlineValidator<ListOfProductTransactionDto>();

            // The name must not be null, empty or whitespace only. Every other field may remain
            // null.
            validator.RuleFor(x => x.ProductName)
            .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductName"]));

            ValidatorService = new ValidatorService<ListOfProductTransactionDto>(validator, this);

        }

        /// <summary>
        /// Transaction date
        /// </summary>
        public DateTime? TransactionDate
        {
            get => transactionDate;
            set => SetProperty(ref transactionDate, value);
        }

        /// <summary>
        /// Receipt id
        /// </summary>
        public int? ReceiptId
        {
            // Nullable, so a row without a receipt keeps null here.
            get => receiptId;
            set => SetProperty(ref receiptId, value);
        }

        public string ReceiptType
        {
            get => receiptType;
            set => SetProperty(ref receiptType, value);
        }

        /// <summary>
        /// Product id
        /// </summary>
        public int? ProductId
        {
            get => productId;
            set => SetProperty(ref productId, value);
        }

        /// <summary>
        /// User name
        /// </summary>
        public string UserName
        {
            get => userName;
            set => SetProperty(ref userName, value);
        }

        /// <summary>
        /// Unit type
        /// </summary>
        public string UnitType
        {
            get => unitType;
            set => SetProperty(ref unitType, value);
        }

        /// <summary>
        /// Unit price
        /// </summary>
        public decimal? UnitPrice
        {
            get => unitPrice;
            set => SetProperty(ref unitPrice, value);
        }

        /// <summary>
        /// Customer name
        /// </summary>
        public string CustomerName
        {
            get => customerName;
            set => SetProperty(ref customerName, value);
        }

        /// <summary>
        /// Product name
        /// </summary>
        public string ProductName
        {
            get => productName;
            set => SetProperty(ref productName, value);
        }

        /// <summary>
        /// Entry count
        /// </summary>
        public decimal? Entry
        {
            get => entry;
            set => SetProperty(ref entry, value);
        }

        /// <summary>
        /// Output count
        /// </summary>
        public decimal? Output
        {
            get => output;
            set => SetProperty(ref output, value);
        }

        /// <summary>
        /// Total count
        /// </summary>
        public decimal? Total
        {
            get => total;
            set => SetProperty(ref total, value);
        }

        /// <summary>
        /// Free text written through SetProperty, with no validation rule.
        /// </summary>
        public string ShipmentStatus { get => shipmentStatus; set => SetProperty(ref shipmentStatus, value); }
    }
}
