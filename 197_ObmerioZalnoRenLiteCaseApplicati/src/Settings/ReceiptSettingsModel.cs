/*
 * Holds bindable receipt printing settings: a document name defaulting to "Receipt", a printer
 * name that starts as null, and a copy count that starts at 1.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Settings;

public sealed class ReceiptSettingsModel : BindableBase
{


    private string defaultReceiptDocumentName = "Receipt";
    public string DefaultReceiptDocumentName
    {
        get { return defaultReceiptDocumentName; }
        set
        {
            SetProperty(ref defaultReceiptDocumentName, value);
        }
    }

    private string defaultReceiptPrinterName;
    public string DefaultReceiptPrinterName
    {
        get { return defaultReceiptPrinterName; }
        set { SetProperty(ref defaultReceiptPrinterName, value); }
    }

    /// <summary>
    /// Any int is stored as given, since nothing here limits the count.
    /// </summary>
    private int numberOfReceiptCopiesToPrint = 1;
    public int NumberOfReceiptCopiesToPrint
    {
        get { return numberOfReceiptCopiesToPrint; }
        set
        {
            SetProperty(ref numberOfReceiptCopiesToPrint, value);
        }
    }
}
