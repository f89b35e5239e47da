using CefSharp;

namespace Obmerio.HtmlHelp.Wpf.Internal;

/// <summary>
/// The request handler of a help view's browser; it reads the id of the document the view shows at the moment of
/// each request, so one handler serves every document the view loads.
/// </summary>
internal sealed class HtmlHelpRequestHandler(Func<string?> documentIdProvider) : IRequestHandler
{
    public string? DocumentId => documentIdProvider();
}
