/*
 * Holds the editable state of one retail sale for data binding: header fields, the payment split
 * and the collection of sale lines. Adding a line to SaleLines turns on the line's dirty tracking
 * and subscribes to its change notifications. Edits on a line then flow through
 * OnSaleLinePropertyChanged into RecalculateTotals, which rewrites Total, Tax, RowDiscount,
 * GrandTotal and OnCredit. Setting Discount, Tax or RowDiscount directly also re-runs that
 * recalculation. A line whose Quantity drops to zero or below is removed, and the selection moves
 * to the last remaining line. ClearSale and Dispose detach the line handlers before the lines are
 * dropped.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;

namespace Obmerio.ZalnoRen.Lite.Retail.Application.Contracts.Dtos;

public class RetailInvoiceDto : BindableBase
{
    private DateTime? transactionDate;
    public DateTime? TransactionDate
    {
        get => transactionDate;
        set => SetProperty(ref transactionDate, value);
    }

    private string receiptType;
    public event TextEventHandler ReceiptTypeChanged;
    public string ReceiptType
    {
        get => receiptType;
        set
        {
            SetProperty(ref receiptType, value);
            // Raised on every assignment, including one that repeats the current value, since the
            // setter does not check SetProperty's result.
            ReceiptTypeChanged?.Invoke(this, new TextEventArgs(value));
        }
    }

    private string userName;
    public string UserName
    {
        get { return userName; }
        set { SetProperty(ref userName, value); }
    }

    private Guid? customerId;
    public event EventHandler<Guid?> CustomerChanged;
    public Guid? CustomerId
    {
        get => customerId;
        set
        {
            SetProperty(ref customerId, value);
            // Like ReceiptTypeChanged, this fires on every assignment, repeated values included,
            // and passes the new id, which may be null.
            CustomerChanged?.Invoke(this, value);
        }
    }

    private string customerName;
    public string CustomerName
    {
        get { return customerName; }
        set { SetProperty(ref customerName, value); }
    }

    private string paymentType;
    public event TextEventHandler PaymentTypeChanged;
    public string PaymentType
    {
        get => paymentType;
        set
        {
            SetProperty(ref paymentType, value);

            PaymentTypeChanged?.Invoke(this, new TextEventArgs(value));
            // IsCash, IsMixed, IsCreditCard and IsOnCredit are computed from PaymentType and have
            // no setters, so bindings refresh them only through these explicit notifications.
            OnPropertyChanged(nameof(IsCash));
            OnPropertyChanged(nameof(IsMixed));
            OnPropertyChanged(nameof(IsCreditCard));
            OnPropertyChanged(nameof(IsOnCredit));
        }
    }

    private string priceDisplayType;
    public string PriceDisplayType
    {
        get => priceDisplayType;
        set => SetProperty(ref priceDisplayType, value);
    }

    private decimal? total;
    public decimal? Total
    {
        get => total;
        set => SetProperty(ref total, value);
    }

    private decimal? discount;
    public decimal? Discount
    {
        get { return discount; }
        set
        {
            // RecalculateTotals runs only when SetProperty reports a change. That check ends the
            // nesting: RecalculateTotals itself assigns Tax and RowDiscount, whose setters call
            // back in, and the inner call finds the same sums and changes nothing more.
            if (SetProperty(ref discount, value))
            {
                RecalculateTotals();
            }
        }
    }

    private decimal? grandTotal;
    public decimal? GrandTotal
    {
        get => grandTotal;
        set => SetProperty(ref grandTotal, value);
    }

    private string documentNumber;
    public string DocumentNumber
    {
        get { return documentNumber; }
        set { SetProperty(ref documentNumber, value); }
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

    private Guid? caseDefinitionId;
    public Guid? CaseDefinitionId
    {
        get => caseDefinitionId;
        set => SetProperty(ref caseDefinitionId, value);
    }

    private string sellerName;
    public string SellerName
    {
        get { return sellerName; }
        set { SetProperty(ref sellerName, value); }
    }

    private decimal? rowDiscount;
    public decimal? RowDiscount
    {
        get => rowDiscount;
        set
        {
            // Same change check as Discount; RecalculateTotals assigns this property itself, and
            // the check keeps that from recursing endlessly.
            if (SetProperty(ref rowDiscount, value))
            {
                RecalculateTotals();
            }
        }
    }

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

    private Guid? caseDefinitionId2;
    public Guid? CaseDefinitionId2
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

    private string couponCode;
    public string CouponCode
    {
        get => couponCode;
        set => SetProperty(ref couponCode, value);
    }

    private CustomerDto customer;
    public CustomerDto Customer
    {
        get => customer;
        set => SetProperty(ref customer, value);
    }

    private decimal? tax;
    public decimal? Tax
    {
        get { return tax; }
        set
        {
            // Same change check as RowDiscount, since RecalculateTotals also assigns Tax.
            if (SetProperty(ref tax, value))
            {
                RecalculateTotals();
            }
        }
    }

    /// <summary>
    /// Getter-only, so the instance hooked in the constructor is never replaced; lines must be
    /// added and removed through this collection to keep the handlers in step.
    /// </summary>
    public ObservableCollection<RetailSalesLineItem> SaleLines { get; } = new ObservableCollection<RetailSalesLineItem>();

    private RetailSalesLineItem selectedLine;
    public RetailSalesLineItem SelectedLine
    {
        get { return selectedLine; }
        set { SetProperty(ref selectedLine, value); }
    }

    /// <summary>
    /// These are exact, case-sensitive string matches; any other PaymentType value, null included,
    /// leaves all four false.
    /// </summary>
    public bool IsCash => PaymentType == "Cash";
    public bool IsMixed => PaymentType == "Mixed";
    public bool IsCreditCard => PaymentType == "CreditCard";
    public bool IsOnCredit => PaymentType == "OnCredit";
    public RetailInvoiceDto()
    {
        // The collection is hooked once here; every later add or remove passes through
        // OnSaleLinesCollectionChanged.
        SaleLines.CollectionChanged += OnSaleLinesCollectionChanged;
    }

    private void OnRetailInvoicePropertyChanged(
        object sender,
        System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(Discount))
        {
            RecalculateTotals();
        }
    }

    /// <summary>
    /// Sums SubTotal, VatAmount and DiscountAmount over the lines and treats a null as 0. An empty
    /// invoice gives zero for all three.
    /// </summary>
    public void RecalculateTotals()
    {
        decimal subTotal = 0;
        decimal vatTotal = 0;
        decimal discountTotal = 0;

        foreach (var line in SaleLines)
        {
            subTotal +=
                line.SubTotal.GetValueOrDefault();

            vatTotal +=
                line.VatAmount.GetValueOrDefault();

            discountTotal +=
                line.DiscountAmount.GetValueOrDefault();
        }

        // Total holds the summed line SubTotal values, not the lines' own Total, which already
        // includes VAT; VAT is added separately below.
        Total = subTotal;

        // When Tax or RowDiscount changes, its setter re-enters RecalculateTotals; the nested call
        // computes the same sums, so the outer call carries on with settled values.
        Tax = vatTotal;
        RowDiscount = discountTotal;

        // This uses lifted nullable arithmetic: the first three terms were just set, but a null
        // Discount makes GrandTotal null. Example: subtotal 100, VAT 18, row discount 10 and
        // Discount 5 give 103.
        GrandTotal = (Total + Tax) - RowDiscount - Discount;

        // OnCredit is the part not paid in cash or by card: GrandTotal 103, Cash 50 and CreditCard
        // 20 give 33. A null Cash or CreditCard makes it null, and overpayment makes it negative.
        OnCredit = GrandTotal - Cash - CreditCard;
    }

    private void OnSaleLinesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // OldItems is null on the Reset that Clear raises, so lines removed by Clear are not
        // unhooked here; ClearSale unhooks them beforehand.
        if (e.OldItems is not null)
        {
            foreach (object oldItem in e.OldItems)
            {
                if (oldItem is RetailSalesLineItem retailSalesLineItem)
                {
                    retailSalesLineItem.PropertyChanged -= OnSaleLinePropertyChanged;
                }
            }
        }

        if (e.NewItems is not null)
        {
            foreach (object newItem in e.NewItems)
            {
                if (newItem is RetailSalesLineItem retailSalesLineItem)
                {
                    // A new line starts clean with dirty tracking active; this turns on the line's
                    // own chain of derived SubTotal, discount, VAT and Total values.
                    retailSalesLineItem.SetIsDirty(false);
                    retailSalesLineItem.SetIsDirtyActive(true);
                    retailSalesLineItem.PropertyChanged += OnSaleLinePropertyChanged;
                }
            }
        }

        // This runs for every change kind, so adding, removing, replacing or clearing lines
        // refreshes the invoice totals.
        RecalculateTotals();
    }

    private void OnSaleLinePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(RetailSalesLineItem.Quantity))
        {
            if (sender is RetailSalesLineItem retailSalesLineItem
                && retailSalesLineItem.Quantity is decimal quantity
                && quantity <= 0)
            {
                // A Quantity of zero or below removes the line, but a null Quantity does not.
                // Remove raises CollectionChanged, which unhooks the line and recalculates, so the
                // return below skips a second recalculation.
                SaleLines.Remove(retailSalesLineItem);

                if (SelectedLine == retailSalesLineItem)
                {
                    // The selection moves to the last remaining line, or to null when no lines
                    // remain.
                    SelectedLine = SaleLines.Count > 0 ? SaleLines[^1] : null;
                }

                return;
            }
        }

        // A line raises Quantity before it recomputes its SubTotal, so this pass can still see the
        // old SubTotal; when the line's chain reaches Total, that notification triggers another
        // pass with the updated figures.
        if (e.PropertyName is nameof(RetailSalesLineItem.Total)
            or nameof(RetailSalesLineItem.UnitPrice) or nameof(RetailSalesLineItem.Quantity))
        {
            RecalculateTotals();
        }
    }

    public void RemoveSelectedLine()
    {
        if (SelectedLine is null)
        {
            return;
        }

        // Removal goes through the collection, so CollectionChanged unhooks the line and
        // recalculates. Unlike RemoveLine, this clears the selection instead of moving it.
        SaleLines.Remove(SelectedLine);
        SelectedLine = null;
    }

    public void RemoveLine(RetailSalesLineItem retailSalesLineItem)
    {
        if (retailSalesLineItem is null)
        {
            return;
        }

        SaleLines.Remove(retailSalesLineItem);

        if (SelectedLine == retailSalesLineItem)
        {
            SelectedLine = SaleLines.Count > 0 ? SaleLines[^1] : null;
        }
    }

    public void ClearSale()
    {
        // Clear raises a Reset without OldItems, so the handlers are detached here first;
        // otherwise the cleared lines would keep calling back into this invoice.
        foreach (var line in SaleLines)
        {
            line.PropertyChanged -= OnSaleLinePropertyChanged;
        }

        SaleLines.Clear();
        SelectedLine = null;
        // Resetting Discount to 0 recalculates if the value changed, bringing GrandTotal to zero.
        // If Discount was already 0, the recalculation raised by Clear has done this already.
        Discount = 0;
    }

    public override void Dispose()
    {
        // The collection handler and every line handler are detached before base disposal, so
        // lines that outlive the invoice no longer call into it.
        SaleLines.CollectionChanged -= OnSaleLinesCollectionChanged;

        foreach (var item in SaleLines)
        {
            item.PropertyChanged -= OnSaleLinePropertyChanged;
        }

        base.Dispose();
    }
}
