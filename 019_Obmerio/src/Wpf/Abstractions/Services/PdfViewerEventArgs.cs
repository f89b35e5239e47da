/*
 * Event data wrapping one untyped value, set in the constructor and changeable afterwards.
 */
namespace Obmerio.Wpf.Abstractions.Services;

public class PdfViewerEventArgs : EventArgs
{
    public PdfViewerEventArgs(object value)
    {
        Value = value;
    }

    public object Value { get; set; }
}
