namespace Obmerio.Ocr.Wpf.Services;

/// <summary>
/// Reports a failed OCR run; when none is registered the reader shows the error in a message box.
/// </summary>
public interface IErrorReportingService
{
    void ReportError(Exception exception);
}
