using Obmerio.Core.ViewModels;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Wpf.ViewModels;

/// <summary>
/// Represents the line item view model.
/// </summary>
public class EInvoiceXmlLineItemViewModel : BindableBase
{
    /// <summary>
    /// Plain settable fields with no derived logic: nothing here recomputes LineTotal, VatBase or
    /// VatAmount from quantity, price or rate, so callers must keep them consistent themselves.
    /// </summary>
    private string lineNumber;
    private string? itemCode;
    private string? itemName;
    private string? itemDescription;
    private decimal quantity;
    private string unitCode;
    private decimal unitPrice;
    private decimal lineTotal;
    private decimal vatRate;
    private decimal vatBase;
    private decimal vatAmount;
    private string? notes;

    /// <summary>
    /// Gets the line index.
    /// </summary>
    public int LineIndex { get; init; }

    /// <summary>
    /// Gets or sets the line number.
    /// </summary>
    public string LineNumber
    {
        get => this.lineNumber;
        set => SetProperty(ref this.lineNumber, value);
    }

    /// <summary>
    /// Gets or sets the item code.
    /// </summary>
    public string? ItemCode
    {
        get => this.itemCode;
        set => SetProperty(ref this.itemCode, value);
    }

    /// <summary>
    /// Gets or sets the item name.
    /// </summary>
    public string? ItemName
    {
        get => this.itemName;
        set => SetProperty(ref this.itemName, value);
    }

    /// <summary>
    /// Gets or sets the item description.
    /// </summary>
    public string? ItemDescription
    {
        get => this.itemDescription;
        set => SetProperty(ref this.itemDescription, value);
    }

    /// <summary>
    /// Gets or sets the quantity.
    /// </summary>
    public decimal Quantity
    {
        get => this.quantity;
        set => SetProperty(ref this.quantity, value);
    }

    /// <summary>
    /// Gets or sets the unit code.
    /// </summary>
    public string UnitCode
    {
        get => this.unitCode;
        set => SetProperty(ref this.unitCode, value);
    }

    /// <summary>
    /// Gets or sets the unit price.
    /// </summary>
    public decimal UnitPrice
    {
        get => this.unitPrice;
        set => SetProperty(ref this.unitPrice, value);
    }

    /// <summary>
    /// Gets or sets the line total.
    /// </summary>
    public decimal LineTotal
    {
        get => this.lineTotal;
        set => SetProperty(ref this.lineTotal, value);
    }

    /// <summary>
    /// Gets or sets the VAT rate.
    /// </summary>
    public decimal VatRate
    {
        get => this.vatRate;
        set => SetProperty(ref this.vatRate, value);
    }

    /// <summary>
    /// Gets or sets the VAT base.
    /// </summary>
    public decimal VatBase
    {
        get => this.vatBase;
        set => SetProperty(ref this.vatBase, value);
    }

    /// <summary>
    /// Gets or sets the VAT amount.
    /// </summary>
    public decimal VatAmount
    {
        get => this.vatAmount;
        set => SetProperty(ref this.vatAmount, value);
    }

    /// <summary>
    /// Gets or sets the notes.
    /// </summary>
    public string? Notes
    {
        get => this.notes;
        set => SetProperty(ref this.notes, value);
    }
}

/// <summary>
/// Represents the header view model.
/// </summary>
public class EInvoiceXmlHeaderViewModel : BindableBase
{
    /// <summary>
    /// Header fields are independent: LineCountNumeric is not tied to any line collection here and
    /// must be kept in step by whoever fills the header.
    /// </summary>
    private string invoiceId;
    private bool copyIndicator;
    private DateTime? issueDate;
    /// <summary>
    /// Issue time is kept as free text beside a nullable date, so no parsing or range check happens
    /// on assignment.
    /// </summary>
    private string issueTimeText;
    private string invoiceTypeCode;
    private string documentCurrencyCode;
    private int lineCountNumeric;

    /// <summary>
    /// Gets or sets the invoice id.
    /// </summary>
    public string InvoiceId
    {
        get => this.invoiceId;
        set => SetProperty(ref this.invoiceId, value);
    }

    /// <summary>
    /// Gets or sets the copy indicator.
    /// </summary>
    public bool CopyIndicator
    {
        get => this.copyIndicator;
        set => SetProperty(ref this.copyIndicator, value);
    }

    /// <summary>
    /// Gets or sets the issue date.
    /// </summary>
    public DateTime? IssueDate
    {
        get => this.issueDate;
        set => SetProperty(ref this.issueDate, value);
    }

    /// <summary>
    /// Gets or sets the issue time text.
    /// </summary>
    public string IssueTimeText
    {
        get => this.issueTimeText;
        set => SetProperty(ref this.issueTimeText, value);
    }

    /// <summary>
    /// Gets or sets the invoice type code.
    /// </summary>
    public string InvoiceTypeCode
    {
        get => this.invoiceTypeCode;
        // Every assignment passes through InvoiceTypeCodeManager.Normalize before SetProperty
        // compares it, so the stored code can differ from what was written and change notification
        // fires only when the normalized value changes.
        set => SetProperty(ref this.invoiceTypeCode, Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common.InvoiceTypeCodeManager.Normalize(value));
    }

    /// <summary>
    /// Gets or sets the document currency code.
    /// </summary>
    public string DocumentCurrencyCode
    {
        get => this.documentCurrencyCode;
        set => SetProperty(ref this.documentCurrencyCode, value);
    }

    /// <summary>
    /// Gets or sets the line count numeric.
    /// </summary>
    public int LineCountNumeric
    {
        get => this.lineCountNumeric;
        set => SetProperty(ref this.lineCountNumeric, value);
    }
}

/// <summary>
/// Represents the totals view model.
/// </summary>
public class EInvoiceXmlTotalsViewModel : BindableBase
{
    /// <summary>
    /// Totals are stored, not calculated; nothing here enforces that PayableAmount or
    /// TaxInclusiveAmount agree with the other amounts.
    /// </summary>
    private decimal lineExtensionAmount;
    private decimal taxExclusiveAmount;
    private decimal taxInclusiveAmount;
    private decimal allowanceTotalAmount;
    private decimal chargeTotalAmount;
    private decimal payableAmount;
    private decimal taxAmount;

    /// <summary>
    /// Gets or sets the line extension amount.
    /// </summary>
    public decimal LineExtensionAmount
    {
        get => this.lineExtensionAmount;
        set => SetProperty(ref this.lineExtensionAmount, value);
    }

    /// <summary>
    /// Gets or sets the tax exclusive amount.
    /// </summary>
    public decimal TaxExclusiveAmount
    {
        get => this.taxExclusiveAmount;
        set => SetProperty(ref this.taxExclusiveAmount, value);
    }

    /// <summary>
    /// Gets or sets the tax inclusive amount.
    /// </summary>
    public decimal TaxInclusiveAmount
    {
        get => this.taxInclusiveAmount;
        set => SetProperty(ref this.taxInclusiveAmount, value);
    }

    /// <summary>
    /// Gets or sets the allowance total amount.
    /// </summary>
    public decimal AllowanceTotalAmount
    {
        get => this.allowanceTotalAmount;
        set => SetProperty(ref this.allowanceTotalAmount, value);
    }

    /// <summary>
    /// Gets or sets the charge total amount.
    /// </summary>
    public decimal ChargeTotalAmount
    {
        get => this.chargeTotalAmount;
        set => SetProperty(ref this.chargeTotalAmount, value);
    }

    /// <summary>
    /// Gets or sets the payable amount.
    /// </summary>
    public decimal PayableAmount
    {
        get => this.payableAmount;
        set => SetProperty(ref this.payableAmount, value);
    }

    /// <summary>
    /// Gets or sets the tax amount.
    /// </summary>
    public decimal TaxAmount
    {
        get => this.taxAmount;
        set => SetProperty(ref this.taxAmount, value);
    }
}
