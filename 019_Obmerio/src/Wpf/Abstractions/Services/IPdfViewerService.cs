/*
 * Contract for showing a PDF viewer described by PdfViewerEventArgs.
 */
namespace Obmerio.Wpf.Abstractions.Services;

public interface IPdfViewerService
{
    void Show(PdfViewerEventArgs args);
}
