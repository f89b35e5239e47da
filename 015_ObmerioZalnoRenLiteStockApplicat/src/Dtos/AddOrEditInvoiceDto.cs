/*
 * Holds the header of an invoice being created or edited: customer, document and receipt data,
 * payment split, shipment fields and the collection of line DTOs. FluentValidation rules built in
 * InitializeAsync check the required header fields and require at least one line and a positive
 * GrandTotal. GrandTotal is recomputed only when Discount is assigned, as the sum of line Totals
 * less that discount. Assigning the customer id, receipt type or payment type raises an event, and
 * the payment type also refreshes the four Is* flags used for binding.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using FluentValidation;
using Obmerio.Core.Dtos;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Dtos;

namespace Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.Dtos;

public class AddOrEditInvoiceDto : ValidatableDto<int>
{
    /// <summary>
    /// Rules are created per instance after base initialization and attached to this object through
    /// ValidatorService.
    /// </summary>
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        var validator = new InlineValidator<AddOrEditInvoiceDto>();
        validator.RuleFor(x => x.ReceiptType).NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["InvoiceType"]));
        // NotEmpty on the collection fails for null and for an invoice with no lines.
        validator.RuleFor(x => x.InvoiceDetails).NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"],L["InvoiceDetails"]));
        validator.RuleFor(x => x.CustomerId).NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerId"]));
        validator.RuleFor(x => x.DocumentNumber).NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DocumentNumber"]));
        // Zero or negative grand totals fail, e.g. lines summing to 10 with a discount of 10.
        validator.RuleFor(x => x.GrandTotal).NotEmpty().GreaterThan(0)
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["GrandTotal"]));

        ValidatorService = new ValidatorService<AddOrEditInvoiceDto>(validator, this);
    }
    
    /// <summary>
    /// InvoiceDetails is an auto-property without change notification, so code that alters the
    /// lines calls this to make bindings re-read them.
    /// </summary>
    public void NotifyInvoiceDetailsChanged()
    {
        OnPropertyChanged(nameof(InvoiceDetails));
    }
    
    private DateTime? transactionDate;

    public DateTime? TransactionDate
    {
        get => transactionDate;
        set => SetProperty(ref transactionDate, value);
    }
    
    private string receiptType;
    public string ReceiptType
    {
        get => receiptType;
        set
        {
            SetProperty(ref receiptType, value);
            // Raised on every assignment, changed or not, carrying the new value.
            ReceiptTypeChanged?.Invoke(this, new TextEventArgs(value));
        }
    }

    private string userName;
    public string UserName
    {
        get => userName;
        set => SetProperty(ref userName, value);
    }

    private int? customerId;
    public int? CustomerId
    {
        get => customerId;
        set
        {
            SetProperty(ref customerId, value);
            CustomerChanged?.Invoke(this, new IntEventArgs(value));
        }
    }

    private string customerName;
    public string CustomerName
    {
        get => customerName;
        set => SetProperty(ref customerName, value);
    }
    
    private ListOfCustomerDto customer;
    /// <summary>
    /// NotMapped tells Entity Framework to leave this property out of the mapped model.
    /// </summary>
    [NotMapped]
    public ListOfCustomerDto Customer
    {
        get => customer;
        set => SetProperty(ref customer, value);
    }

    private string paymentType;
    public string PaymentType 
    { 
        get => paymentType;
        set
        {
            SetProperty(ref paymentType, value);
            PaymentTypeChanged?.Invoke(this, new TextEventArgs(value));
        
            // The Is* flags are computed from PaymentType and have no setters, so their change
            // notifications must be raised here by hand.
            OnPropertyChanged(nameof(IsCash));
            OnPropertyChanged(nameof(IsMixed));
            OnPropertyChanged(nameof(IsCreditCard));
            OnPropertyChanged(nameof(IsOnCredit));
        }
    }

    private decimal? total;
    public decimal? Total
    {
        get => total;
        set => SetProperty(ref total, value);
    }

    /// <summary>
    /// A null discount makes the GrandTotal subtraction below null.
    /// </summary>
    private decimal? discount = 0;
    public decimal? Discount 
    { 
        get => discount;
        set
        {
            SetProperty(ref discount, value);
            // Nothing happens while InvoiceDetails is null; Sum skips lines whose Total is null,
            // e.g. lines of 32.4 and 10 with Discount 2.4 give GrandTotal 40.
            if (InvoiceDetails != null)
                GrandTotal = InvoiceDetails?.Sum(s => s.Total) - Discount;
        }
    }

    /// <summary>
    /// Not recalculated when lines change; only the Discount setter or a direct assignment updates
    /// it.
    /// </summary>
    private decimal? grandTotal;
    public decimal? GrandTotal 
    { 
        get => grandTotal;
        set => SetProperty(ref grandTotal, value);
    }

    private string documentNumber;
    public string DocumentNumber
    {
        get => documentNumber;
        set => SetProperty(ref documentNumber, value);
    }

    private string invoiceNumber;

    public string InvoiceNumber
    {
        get => invoiceNumber;
        set => SetProperty(ref invoiceNumber, value);
    }

    private string remark;
    public string Remark
    {
        get => remark;
        set => SetProperty(ref remark, value);
    }

    private int? caseDefinitionId;
    public int? CaseDefinitionId
    {
        get => caseDefinitionId;
        set => SetProperty(ref caseDefinitionId, value);
    }

    private string sellerName;

    public string SellerName
    {
        get => sellerName;
        set => SetProperty(ref sellerName, value);
    }
    
    private decimal? rowDiscount;
    public decimal? RowDiscount
    {
        get => rowDiscount;
        set => SetProperty(ref rowDiscount, value);
    }
    
    /// <summary>
    /// Cash, CreditCard and OnCredit are stored as given; this class does not check that they add
    /// up to GrandTotal.
    /// </summary>
    private decimal? cash;
    public decimal? Cash
    {
        get => cash;
        set => SetProperty(ref cash, value);
    }
    
    private decimal? creditCard;
    public decimal? CreditCard
    {
        get => creditCard;
        set => SetProperty(ref creditCard, value);
    }
    
    private decimal? onCredit;
    public decimal? OnCredit
    {
        get => onCredit;
        set => SetProperty(ref onCredit, value);
    }
    
    private int? caseDefinitionId2;

    public int? CaseDefinitionId2
    {
        get => caseDefinitionId2;
        set => SetProperty(ref caseDefinitionId2, value);
    }

    private DateTime? maturityDate;

    public DateTime? MaturityDate
    {
        get => maturityDate;
        set => SetProperty(ref maturityDate, value);
    }

    private DateTime? shipmentDate;

    public DateTime? ShipmentDate
    {
        get => shipmentDate;
        set => SetProperty(ref shipmentDate, value);
    }
    
    private string shipmentStatus;

    public string ShipmentStatus
    {
        get => shipmentStatus;
        set => SetProperty(ref shipmentStatus, value);
    }

    private string shipmentRemark;

    public string ShipmentRemark
    {
        get => shipmentRemark;
        set => SetProperty(ref shipmentRemark, value);
    }
    
    private decimal? tax;
    public decimal? Tax
    {
        get => tax;
        set => SetProperty(ref tax, value);
    }

    /// <summary>
    /// This property raises no PropertyChanged when replaced; callers rely on
    /// NotifyInvoiceDetailsChanged for that.
    /// </summary>
    [NotMapped]
    public ObservableCollection<AddOrEditInvoiceDetailDto> InvoiceDetails { get; set; }
    
    /// <summary>
    /// Exact, case-sensitive matches; a null or unlisted PaymentType makes all four flags false.
    /// </summary>
    public bool IsCash => PaymentType == "Cash";
    public bool IsMixed => PaymentType == "Mixed";
    public bool IsCreditCard => PaymentType == "CreditCard";
    public bool IsOnCredit => PaymentType == "OnCredit";
    
    /// <summary>
    /// Each handler receives the new value of CustomerId, PaymentType or ReceiptType respectively.
    /// </summary>
    public event IntEventHandler CustomerChanged;
    public event TextEventHandler PaymentTypeChanged;
    public event TextEventHandler ReceiptTypeChanged;
}
