/*
 * Holds one stock transaction as a list row: its date, receipt type, customer, payment split
 * across cash, credit card and on-credit amounts, totals, document and invoice numbers, and
 * shipment details. InitializeAsync must run before validation is used, because it attaches the
 * only rule, which requires a non-empty ReceiptType. Each property writes its private field
 * through SetProperty. The Customer setter also copies the customer's name into CustomerName, so
 * the two stay in step when a customer object is assigned.
 */
using System;
using FluentValidation;
using FluentValidation.Results;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Dtos;
using System.Threading.Tasks;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Dtos;

namespace Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.Dtos;

public class ListOfStockTransactionDto : ValidatableDto<int> {
    /// <summary>
    /// Awaits the base initialization before building the validator, then assigns ValidatorService
    /// here, so the ReceiptType rule is not attached until this method has finished.
    /// </summary>
    public override async Task InitializeAsync() {
        await base.InitializeAsync();
        // NotEmpty rejects null, empty and whitespace-only strings. The message fills the
        // localized FieldCantBeNullOrEmpty template with the localized ReceiptType label as its
        // first argument.
        var validator = new InlineValidator<ListOfStockTransactionDto> {
            v => v.RuleFor(x => x.ReceiptType).NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ReceiptType"]))
        };
        // The validator service is built with this instance, so each DTO needs its own
        // InitializeAsync call to be validated.
        ValidatorService = new ValidatorService<ListOfStockTransactionDto>(validator, this);
    }

    /// <summary>
    /// All fields are nullable or reference types, so a fresh DTO starts with every value unset
    /// until a caller assigns it.
    /// </summary>
    private DateTime? transactionDate;
    public DateTime? TransactionDate {
        get => transactionDate;
        set => SetProperty(ref transactionDate, value);
    }
    private string receiptType;
    public string ReceiptType {
        get => receiptType;
        set => SetProperty(ref receiptType, value);
    }
    private string userName;
    public string UserName {
        get => userName;
        set => SetProperty(ref userName, value);
    }
    /// <summary>
    /// CustomerId is set on its own; assigning Customer does not change it.
    /// </summary>
    private int? customerId;
    public int? CustomerId {
        get => customerId;
        set => SetProperty(ref customerId, value);
    }
    private string customerName;
    public string CustomerName {
        get => customerName;
        set => SetProperty(ref customerName, value);
    }

    private string paymentType;
    public string PaymentType {
        get => paymentType;
        set => SetProperty(ref paymentType, value);
    }
    /// <summary>
    /// Total, Discount and GrandTotal are stored separately and nothing here derives one from the
    /// others.
    /// </summary>
    private decimal? total;
    public decimal? Total {
        get => total;
        set => SetProperty(ref total, value);
    }
    private decimal? discount;
    public decimal? Discount {
        get => discount;
        set => SetProperty(ref discount, value);
    }
    private decimal? grandTotal;
    public decimal? GrandTotal {
        get => grandTotal;
        set => SetProperty(ref grandTotal, value);
    }
    private string documentNumber;
    public string DocumentNumber {
        get => documentNumber;
        set => SetProperty(ref documentNumber, value);
    }
    private string invoiceNumber;
    public string InvoiceNumber {
        get => invoiceNumber;
        set => SetProperty(ref invoiceNumber, value);
    }
    private string remark;
    public string Remark {
        get => remark;
        set => SetProperty(ref remark, value);
    }
    private int? caseDefinitionId;

    public int? CaseDefinitionId {
        get => caseDefinitionId;
        set => SetProperty(ref caseDefinitionId, value);
    }
    private string sellerName;
    public string SellerName {
        get => sellerName;
        set => SetProperty(ref sellerName, value);
    }
    private decimal? rowDiscount;
    public decimal? RowDiscount {
        get => rowDiscount;
        set => SetProperty(ref rowDiscount, value);
    }

    private decimal? cash;
    public decimal? Cash {
        get => cash;
        set => SetProperty(ref cash, value);
    }

    private decimal? creditCard;
    public decimal? CreditCard {
        get => creditCard;
        set => SetProperty(ref creditCard, value);
    }
    private decimal? onCredit;
    public decimal? OnCredit {
        get => onCredit;
        set => SetProperty(ref onCredit, value);
    }
    private int? caseDefinitionId2;
    public int? CaseDefinitionId2 {
        get => caseDefinitionId2;
        set => SetProperty(ref caseDefinitionId2, value);
    }

    private DateTime? maturityDate;
    public DateTime? MaturityDate {
        get => maturityDate;
        set => SetProperty(ref maturityDate, value);
    }
    private DateTime? shipmentDate;
    public DateTime? ShipmentDate {
        get => shipmentDate;
        set => SetProperty(ref shipmentDate, value);
    }
    private string shipmentStatus;
    public string ShipmentStatus {
        get => shipmentStatus;
        set => SetProperty(ref shipmentStatus, value);
    }
    private string shipmentRemark;
    public string ShipmentRemark {
        get => shipmentRemark;
        set => SetProperty(ref shipmentRemark, value);
    }

    /// <summary>
    /// Backing field for the full customer object behind CustomerName.
    /// </summary>
    private CustomerDto customer;
    public CustomerDto Customer {
        get => customer;
        set { 
            SetProperty(ref customer, value);
            // Reads the field after SetProperty, so it mirrors the stored value; assigning null
            // clears CustomerName, while setting CustomerName directly leaves Customer unchanged.
            CustomerName = customer?.CustomerName;
        }
    }
}
