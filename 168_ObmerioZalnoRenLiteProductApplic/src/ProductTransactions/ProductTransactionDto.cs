/*
 * Holds one product transaction row as a bindable DTO keyed by Guid, plus a separate integer
 * InternalId. Every property except InternalId stores its value through the base SetProperty.
 * InitializeAsync first awaits the base setup. It then builds an inline FluentValidation rule set
 * and binds it to this instance through a ValidatorService. Until that runs, no rules are
 * attached.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;
namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductTransactions
{
    public class ProductTransactionDto : ValidatableDto<Guid>
    {
        /// <summary>
        /// This is a plain auto-property, so unlike every other property here it bypasses
        /// SetProperty.
        /// </summary>
        public int InternalId { get; set; }
        private DateTime? transactionDate;
        private Guid? receiptId;
        private string receiptType;
        private Guid? productId;
        private string userName;
        private string unitType;
        private decimal? unitPrice;
        private string customerName;
        private string productName;
        private string shortName;
        private decimal? entry;
        private decimal? output;
        private decimal? total;
        private string shipmentStatus;
        public override async Task InitializeAsync()
        {
            // The base setup is awaited before the rules are built, and the rules format their
            // messages through L.
            await base.InitializeAsync();
            InlineValidator<ProductTransactionDto> validator = new();

            // ProductName is the only field checked. NotEmpty fails on null, empty or
            // whitespace-only text. The message is formatted once, here, by putting the localized
            // field name into the localized template.
            validator.RuleFor(x => x.ProductName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductName"]));
            // This replaces any earlier ValidatorService, so each call to InitializeAsync rebuilds
            // the rules against this instance.
            ValidatorService = new ValidatorService<ProductTransactionDto>(validator, this);
        }

        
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

        public string ReceiptType
        {
            get => receiptType;
            set => SetProperty(ref receiptType, value);
        }

        public Guid? ProductId
        {
            get => productId;
            set => SetProperty(ref productId, value);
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

        public decimal? UnitPrice
        {
            get => unitPrice;
            set => SetProperty(ref unitPrice, value);
        }

        public string CustomerName
        {
            get => customerName;
            set => SetProperty(ref customerName, value);
        }

        public string ProductName
        {
            get => productName;
            set => SetProperty(ref productName, value);
        }

        public string ShortName
        {
            get => shortName;
            set => SetProperty(ref shortName, value);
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

        public decimal? Total
        {
            get => total;
            set => SetProperty(ref total, value);
        }

        public string ShipmentStatus
        {
            get => shipmentStatus;
            set => SetProperty(ref shipmentStatus, value);
        }


    }
}
