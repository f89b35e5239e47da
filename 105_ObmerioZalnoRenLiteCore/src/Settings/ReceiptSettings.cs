/*
 * Holds receipt printing options: document and printer names start null, preview starts on and the
 * copy count starts at one.
 */
namespace Obmerio.ZalnoRen.Lite.Core.Settings;

public sealed class ReceiptSettings
{
    public string DefaultReceiptDocumentName
    {
        get;
        set;
    }

    public bool EnableReceiptPrintPreview
    {
        get;
        set;
    } = true;

    public int NumberOfReceiptCopiesToPrint
    {
        get;
        set;
    } = 1;

    public string DefaultReceiptPrinterName
    {
        get;
        set;
    }
}
