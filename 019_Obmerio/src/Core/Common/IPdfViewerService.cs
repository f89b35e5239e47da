/*
 * Declares one way to request PDF display, via PdfViewerEventArgs.
 */
namespace Obmerio.Core.Common;

public interface IPdfViewerService {
    void Show(PdfViewerEventArgs args);
}
