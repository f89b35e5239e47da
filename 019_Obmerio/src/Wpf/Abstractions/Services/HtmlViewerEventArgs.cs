/*
 * Event data holding one URL string, set in the constructor and changeable afterwards.
 */
namespace Obmerio.Wpf.Abstractions.Services;

public class HtmlViewerEventArgs :EventArgs
{
    public HtmlViewerEventArgs(string url)
    {
        Url = url;
    }

    public string Url { get; set; }
}
