/*
 * Input model for creating a stock transaction: a flat set of header, payment, shipment and
 * warehouse values. Each value lives in a private field and is written only through its property
 * setter, which hands the change to the base class's SetProperty together with the property name.
 * Validation is not attached when the object is constructed. InitializeAsync must be awaited
 * first; after that, the validator enforces one rule, a non-empty ReceiptType, and no other value,
 * amounts included, is checked here.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.StockTransactions;

public class CreateStockTransactionInput : ValidatableDto<Guid>
{
    /// <summary>
    /// Nullable fields keep "not given" apart from a real value: a null Discount differs from a
    /// Discount of 0, and the DateTime? fields can stay unset.
    /// </summary>
    private DateTime? transactionDate;

    private string receiptType;

    private string userName;

    private Guid? customerId;

    private string customerName;

    private string paymentType;

    private string priceDisplayType;

    /// <summary>
    /// Total, Discount and GrandTotal are stored independently, and nothing in this class derives
    /// GrandTotal from the other two, so callers must keep them consistent.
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

    /// <summary>
    /// Cash, CreditCard and OnCredit are separate amounts, with no check here that they add up to
    /// GrandTotal.
    /// </summary>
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
        // Base initialization runs first, and ValidatorService is assigned only after it, so the
        // ReceiptType rule is not in force until this method completes.
        await base.InitializeAsync();
        var validator = new InlineValidator<CreateStockTransactionInput>();
        // FluentValidation's NotEmpty fails for null, for an empty string and for a
        // whitespace-only string, so a ReceiptType of "  " is rejected.
        validator.RuleFor(x => x.ReceiptType)
            .NotEmpty()
            .WithMessage(
                string.Format(L["FieldCantBeNullOrEmpty"],
                     L["ReceiptType"])

            );
        // Binds the inline rule set to this instance, so the validator reads this object's current
        // ReceiptType.
        ValidatorService = new ValidatorService<CreateStockTransactionInput>(validator, this);
    }

    public DateTime? TransactionDate
    {
        get => transactionDate;
        // The setter never assigns the field itself; it passes the field by reference to
        // SetProperty, and nameof keeps the reported name correct if the property is renamed.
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
