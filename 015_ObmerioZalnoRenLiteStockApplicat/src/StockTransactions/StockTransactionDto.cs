/*
 * Data model for a stock transaction that carries the same header, payment, shipment and warehouse
 * values as the create input, plus an integer InternalId. Apart from InternalId, each value sits
 * in a private field and changes only through SetProperty, called from its setter with the
 * property's name. Awaiting InitializeAsync attaches a validator whose single rule requires a
 * non-empty ReceiptType; every other value is carried without checks.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.StockTransactions;

public class StockTransactionDto : ValidatableDto<Guid>
{
    /// <summary>
    /// InternalId is a plain auto-property, so unlike every other value here its changes never pass
    /// through SetProperty.
    /// </summary>
    public int InternalId { get; set; }

    /// <summary>
    /// A null in these nullable fields means the value is absent, so, for example, an OnCredit of
    /// null and an OnCredit of 0 stay distinguishable.
    /// </summary>
    private DateTime? transactionDate;

    private string receiptType;

    private string userName;

    private Guid? customerId;

    private string customerName;

    private string paymentType;

    private string priceDisplayType;

    /// <summary>
    /// No code here computes GrandTotal from Total, Discount or RowDiscount; each amount is held
    /// exactly as the caller supplies it, so mismatched totals are not detected.
    /// </summary>
    private decimal? total;

    private decimal? discount;

    private decimal? grandTotal;

    private string documentNumber;

    private string invoiceNumber;

    private string remark;

    private Guid? caseDefinitionId;

    private string sellerName;

    private decimal? rowDiscount;

    private decimal? cash;

    private decimal? creditCard;

    private decimal? onCredit;

    private Guid? caseDefinitionId2;

    private DateTime? maturityDate;

    private DateTime? shipmentDate;

    private string shipmentStatus;

    private string shipmentRemark;

    private Guid? warehouseId;

    public override async Task InitializeAsync()
    {
        // The base initialization is awaited before the validator is built, and ValidatorService
        // stays unassigned from here until the method finishes, so validation results taken
        // earlier lack the ReceiptType rule.
        await base.InitializeAsync();
        var validator = new InlineValidator<StockTransactionDto>();
        // NotEmpty rejects null, "" and whitespace-only text; a ReceiptType such as "Sale" passes,
        // while " " fails.
        validator.RuleFor(x => x.ReceiptType)
            .NotEmpty()
            .WithMessage(
                string.Format(L["FieldCantBeNullOrEmpty"],
                     L["ReceiptType"])

            );
        // The validator is tied to this specific object, so it reads whatever ReceiptType the
        // object holds when validation runs.
        ValidatorService = new ValidatorService<StockTransactionDto>(validator, this);
    }

    public DateTime? TransactionDate
    {
        get => transactionDate;
        // Every setter follows this shape: the backing field goes by reference to SetProperty and
        // the name comes from nameof, so the setter itself performs no assignment.
        set => SetProperty(ref transactionDate, value, nameof(TransactionDate));
    }

    public string ReceiptType
    {
        get => receiptType;
        set => SetProperty(ref receiptType, value, nameof(ReceiptType));
    }

    public string UserName
    {
        get => userName;
        set => SetProperty(ref userName, value, nameof(UserName));
    }

    public Guid? CustomerId
    {
        get => customerId;
        set => SetProperty(ref customerId, value, nameof(CustomerId));
    }

    public string CustomerName
    {
        get => customerName;
        set => SetProperty(ref customerName, value, nameof(CustomerName));
    }

    public string PaymentType
    {
        get => paymentType;
        set => SetProperty(ref paymentType, value, nameof(PaymentType));
    }

    public string PriceDisplayType
    {
        get => priceDisplayType;
        set => SetProperty(ref priceDisplayType, value, nameof(PriceDisplayType));
    }

    public decimal? Total
    {
        get => total;
        set => SetProperty(ref total, value, nameof(Total));
    }

    public decimal? Discount
    {
        get => discount;
        set => SetProperty(ref discount, value, nameof(Discount));
    }

    public decimal? GrandTotal
    {
        get => grandTotal;
        set => SetProperty(ref grandTotal, value, nameof(GrandTotal));
    }

    public string DocumentNumber
    {
        get => documentNumber;
        set => SetProperty(ref documentNumber, value, nameof(DocumentNumber));
    }

    public string InvoiceNumber
    {
        get => invoiceNumber;
        set => SetProperty(ref invoiceNumber, value, nameof(InvoiceNumber));
    }

    public string Remark
    {
        get => remark;
        set => SetProperty(ref remark, value, nameof(Remark));
    }

    public Guid? CaseDefinitionId
    {
        get => caseDefinitionId;
        set => SetProperty(ref caseDefinitionId, value, nameof(CaseDefinitionId));
    }

    public string SellerName
    {
        get => sellerName;
        set => SetProperty(ref sellerName, value, nameof(SellerName));
    }

    public decimal? RowDiscount
    {
        get => rowDiscount;
        set => SetProperty(ref rowDiscount, value, nameof(RowDiscount));
    }

    public decimal? Cash
    {
        get => cash;
        set => SetProperty(ref cash, value, nameof(Cash));
    }

    public decimal? CreditCard
    {
        get => creditCard;
        set => SetProperty(ref creditCard, value, nameof(CreditCard));
    }

    public decimal? OnCredit
    {
        get => onCredit;
        set => SetProperty(ref onCredit, value, nameof(OnCredit));
    }

    public Guid? CaseDefinitionId2
    {
        get => caseDefinitionId2;
        set => SetProperty(ref caseDefinitionId2, value, nameof(CaseDefinitionId2));
    }

    public DateTime? MaturityDate
    {
        get => maturityDate;
        set => SetProperty(ref maturityDate, value, nameof(MaturityDate));
    }

    public DateTime? ShipmentDate
    {
        get => shipmentDate;
        set => SetProperty(ref shipmentDate, value, nameof(ShipmentDate));
    }

    public string ShipmentStatus
    {
        get => shipmentStatus;
        set => SetProperty(ref shipmentStatus, value, nameof(ShipmentStatus));
    }

    public string ShipmentRemark
    {
        get => shipmentRemark;
        set => SetProperty(ref shipmentRemark, value, nameof(ShipmentRemark));
    }

    public Guid? WarehouseId
    {
        get => warehouseId;
        set => SetProperty(ref warehouseId, value, nameof(WarehouseId));
    }
}
