/*
 * Event data with an untyped value, its file extension, and an optional callback that takes a byte
 * array. The callback is null when not supplied, so check it before invoking.
 */
namespace Obmerio.Wpf.Abstractions.Services;

public class RtfViewerEventArgs : EventArgs
{
    public RtfViewerEventArgs(object value, string fileExtension, Action<byte[]> result = null)
    {
        this.Value = value;
        this.FileExtension = fileExtension;
        this.Result = result;
    }

    public object Value { get; set; }

    public string FileExtension { get; set; }

    public Action<byte[]> Result { get; set; }
}
