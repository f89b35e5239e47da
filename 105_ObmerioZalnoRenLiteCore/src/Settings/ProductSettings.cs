/*
 * Holds print options for two product documents, barcodes and shelf labels, each with its own
 * document name, preview flag, copy count and printer.
 */
namespace Obmerio.ZalnoRen.Lite.Core.Settings;

public sealed class ProductSettings
{
    public string DefaultProductBarcodeDocumentName
    {
        get;
        set;
    }

    public bool EnableProductBarcodePrintPreview
    {
        get;
        set;
    } = true;

    /// <summary>
    /// Starts at one copy for each kind, like the other settings classes.
    /// </summary>
    public int NumberOfProductBarcodeCopiesToPrint
    {
        get;
        set;
    } = 1;

    public string DefaultProductShelfLabelDocumentName
    {
        get;
        set;
    }

    public bool EnableProductShelfLabelPrintPreview
    {
        get;
        set;
    } = true;

    public int NumberOfProductShelfLabelCopiesToPrint
    {
        get;
        set;
    } = 1;

    public string DefaultProductBarcodePrinterName
    {
        get;
        set;
    }

    public string DefaultProductShelfLabelPrinterName
    {
        get;
        set;
    }
}
