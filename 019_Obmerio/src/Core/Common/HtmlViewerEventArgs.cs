namespace Obmerio.Core.Common;

/// <summary>
/// Represents the event data used when a HTML viewer is requested to present a resource located at a specified URL.
/// </summary>
/// <remarks>Use an instance of <see cref="HtmlViewerEventArgs"/> to specify the URL of the HTML resource to be
/// displayed by the viewer. This class is typically used in event scenarios where a component needs to request the
/// display of HTML content from a given location, such as a web page or embedded resource.</remarks>
public class HtmlViewerEventArgs(string url) : EventArgs {
    /// <summary>
    /// The primary-constructor value is stored once as the initial value; later assignments replace
    /// it and the constructor parameter is not read again.
    /// </summary>
    public string Url {
        get;
        set => field = value;
    } = url;
}
