/*
 * Event data carrying an untyped RTF value and its file extension.
 */
namespace Obmerio.Core.Common;

public class RtfViewerEventArgs(object value, string fileExtension, Action<byte[]> result = null) : EventArgs {
    public object Value {
        get;
        set => field = value;
    } = value;

    public string FileExtension {
        get;
        set => field = value;
    } = fileExtension;

    /// <summary>
    /// Optional byte-array callback; null when omitted from the constructor.
    /// </summary>
    public Action<byte[]> Result {
        get;
        set;
    } = result;
}
