namespace Obmerio.Ocr.Models;

/// <summary>
/// Codes of the places an OCR image can come from.
/// </summary>
public static class OcrDocumentSourceTypes
{
    public const string LocalFile = "LocalFile";
    public const string InternetAddress = "InternetAddress";
    public const string Webcam = "Webcam";
    public const string Scanner = "Scanner";
}
