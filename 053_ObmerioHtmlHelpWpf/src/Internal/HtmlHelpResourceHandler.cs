using CefSharp;

namespace Obmerio.HtmlHelp.Wpf.Internal;

/// <summary>
/// Serves one request to http://chm.local: the file at localPath inside the help document.
/// </summary>
internal sealed class HtmlHelpResourceHandler(HtmlHelpDocument document, string localPath) : IResourceHandler
{
}
