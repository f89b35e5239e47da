/*
 * Holds the header fields of a stock transaction being updated: receipt type, customer, payment
 * amounts, totals, document numbers, shipment details and warehouse. Each setter routes through
 * SetProperty, and value-type fields are nullable so unset values stay null. InitializeAsync
 * attaches a single rule, that ReceiptType is not empty. Every other field passes validation as
 * set.
 */
using FluentValidation;
using System;
using System.Threading.Tasks;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.StockTransactions
{
    public class UpdateStockTransactionInput : ValidatableDto<Guid>
    {
        /// <summary>
        /// Nullable backing fields, so an absent date, id or amount is distinguishable from a
        /// default value.
        /// </summary>
        DateTime? transactionDate;
        string receiptType;
        string userName;
        Guid? customerId;
        string customerName;
        /// <summary>
        /// Stored as free text; nothing here checks it against PaymentTypeManager's codes or names.
        /// </summary>
        string paymentType;
        string priceDisplayType;
        decimal? total;
        decimal? discount;
        /// <summary>
        /// Total, Discount, RowDiscount and GrandTotal are each stored as given; nothing in this
        /// class derives GrandTotal from the others.
        /// </summary>
        decimal? grandTotal;
        string documentNumber;
        string invoiceNumber;
        string remark;
        /// <summary>
        /// CaseDefinitionId and CaseDefinitionId2 are separate nullable ids, and no rule here links
        /// one to the other.
        /// </summary>
        Guid? caseDefinitionId;
        string sellerName;
        decimal? rowDiscount;
        /// <summary>
        /// Cash, CreditCard and OnCredit are independent amounts. No rule relates them to each
        /// other, to PaymentType or to GrandTotal.
        /// </summary>
        decimal? cash;
        decimal? creditCard;
        decimal? onCredit;
        Guid? caseDefinitionId2;
        /// <summary>
        /// Maturity and shipment dates are optional, and no ordering between them and
        /// TransactionDate is checked here.
        /// </summary>
        DateTime? maturityDate;
        DateTime? shipmentDate;
        string shipmentStatus;
        string shipmentRemark;
        Guid? warehouseId;

        public DateTime? TransactionDate
        {
            get => transactionDate;
            set => SetProperty(ref transactionDate, value);
        }

        public string ReceiptType
        {
            get => receiptType;
            set => SetProperty(ref receiptType, value);
        }

        public string UserName
        {
            get => userName;
            set => SetProperty(ref userName, value);
        }

        public Guid? CustomerId
        {
            get => customerId;
            set => SetProperty(ref customerId, value);
        }

        public string CustomerName
        {
            get => customerName;
            set => SetProperty(ref customerName, value);
        }

        public string PaymentType
        {
            get => paymentType;
            set => SetProperty(ref paymentType, value);
        }

        public string PriceDisplayType
        {
            get => priceDisplayType;
            set => SetProperty(ref priceDisplayType, value);
        }

        public decimal? Total
        {
            get => total;
            set => SetProperty(ref total, value);
        }

        public decimal? Discount
        {
            get => discount;
            set => SetProperty(ref discount, value);
        }

        public decimal? GrandTotal
        {
            get => grandTotal;
            set => SetProperty(ref grandTotal, value);
        }

        public string DocumentNumber
        {
            get => documentNumber;
            set => SetProperty(ref documentNumber, value);
        }

        public string InvoiceNumber
        {
            get => invoiceNumber;
            set => SetProperty(ref invoiceNumber, value);
        }

        public string Remark
        {
            get => remark;
            set => SetProperty(ref remark, value);
        }

        public Guid? CaseDefinitionId
        {
            get => caseDefinitionId;
            set => SetProperty(ref caseDefinitionId, value);
        }

        public string SellerName
        {
            get => sellerName;
            set => SetProperty(ref sellerName, value);
        }

        public decimal? RowDiscount
        {
            get => rowDiscount;
            set => SetProperty(ref rowDiscount, value);
        }

        public decimal? Cash
        {
            get => cash;
            set => SetProperty(ref cash, value);
        }

        public decimal? CreditCard
        {
            get => creditCard;
            set => SetProperty(ref creditCard, value);
        }

        public decimal? OnCredit
        {
            get => onCredit;
            set => SetProperty(ref onCredit, value);
        }

        public Guid? CaseDefinitionId2
        {
            get => caseDefinitionId2;
            set => SetProperty(ref caseDefinitionId2, value);
        }

        public DateTime? MaturityDate
        {
            get => maturityDate;
            set => SetProperty(ref maturityDate, value);
        }

        public DateTime? ShipmentDate
        {
            get => shipmentDate;
            set => SetProperty(ref shipmentDate, value);
        }

        public string ShipmentStatus
        {
            get => shipmentStatus;
            set => SetProperty(ref shipmentStatus, value);
        }

        public string ShipmentRemark
        {
            get => shipmentRemark;
            set => SetProperty(ref shipmentRemark, value);
        }

        public Guid? WarehouseId
        {
            get => warehouseId;
            set => SetProperty(ref warehouseId, value);
        }

        /// <summary>
        /// The base is awaited first, then a new validator is built for this instance and
        /// ValidatorService is replaced with one bound to this object.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            InlineValidator<UpdateStockTransactionInput> validator = new InlineValidator<UpdateStockTransactionInput>();
            // The only rule: a null, empty or whitespace-only ReceiptType fails. The message is
            // formatted now from the translated template and label, so it keeps the culture active
            // at this call.
            validator.RuleFor(x => x.ReceiptType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ReceiptType"]));
            ValidatorService = new ValidatorService<UpdateStockTransactionInput>(validator, this);
        }
    }
}
