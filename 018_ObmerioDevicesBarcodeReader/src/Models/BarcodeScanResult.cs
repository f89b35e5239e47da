/*
 * Scan outcome record and the symbology enum it reports.
 */
namespace Obmerio.Devices.BarcodeReader.Models;

public sealed record BarcodeScanResult(
    bool IsSuccess,
    string? Barcode,
    BarcodeSymbology Symbology,
    string? ErrorMessage = null)
{
    /// <summary>
    /// Symbology falls back to Unknown, and ErrorMessage stays null.
    /// </summary>
    public static BarcodeScanResult Success(string barcode, BarcodeSymbology symbology = BarcodeSymbology.Unknown)
        => new(true, barcode, symbology);

    /// <summary>
    /// Barcode becomes null and Symbology Unknown, so callers should check IsSuccess before reading
    /// them.
    /// </summary>
    public static BarcodeScanResult Failure(string errorMessage)
        => new(false, null, BarcodeSymbology.Unknown, errorMessage);
}

public enum BarcodeSymbology
{
    Unknown,
    EAN13,
    EAN8,
    UPCA,
    UPCE,
    Code39,
    Code128,
    QRCode,
    DataMatrix,
    PDF417,
    Interleaved2of5,
    GS1_128
}
