/*
 * Shows HTML content, either from a URL or from HtmlViewerEventArgs.
 */
namespace Obmerio.Wpf.Abstractions.Services;

public interface IHtmlViewerService
{
    void Show(string url);
    void Show(HtmlViewerEventArgs args);
}
