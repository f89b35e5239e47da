/*
 * Declares how to request HTML display, by URL string or event args.
 */
namespace Obmerio.Core.Common;

public interface IHtmlViewerService {
    void Show(string url);

    void Show(HtmlViewerEventArgs args);
}
