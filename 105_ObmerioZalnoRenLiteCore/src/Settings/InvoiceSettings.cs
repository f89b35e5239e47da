/*
 * Holds invoice defaults and printing options; a new instance previews printing, prints one copy
 * and leaves linked-transaction confirmation off.
 */
namespace Obmerio.ZalnoRen.Lite.Core.Settings;

public sealed class InvoiceSettings
{
    public string DefaultReceiptType
    {
        get;
        set;
    } = "SalesInvoice";

    /// <summary>
    /// Cash is one of the four PaymentTypeManager codes.
    /// </summary>
    public string DefaultPaymentType
    {
        get;
        set;
    } = "Cash";

    public string DefaultShipmentStatus
    {
        get;
        set;
    } = "Shipped";

    public string DefaultInvoiceDocumentName
    {
        get;
        set;
    }

    public bool EnableInvoicePrintPreview
    {
        get;
        set;
    } = true;

    public int NumberOfInvoiceCopiesToPrint
    {
        get;
        set;
    } = 1;

    public string DefaultInvoicePrinterName
    {
        get;
        set;
    }

    /// <summary>
    /// Null until set, so no case definition is chosen by default.
    /// </summary>
    public int? DefaultCashCaseDefinitionId
    {
        get;
        set;
    }

    public int? DefaultCreditCardCaseDefinitionId
    {
        get;
        set;
    }

    public bool ConfirmOpenInvoiceOnLinkedTransactions
    {
        get;
        set;
    }
}
