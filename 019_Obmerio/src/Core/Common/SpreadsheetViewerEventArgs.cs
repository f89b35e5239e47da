/*
 * Event data carrying an untyped spreadsheet value and its file extension.
 */
namespace Obmerio.Core.Common;

public class SpreadsheetViewerEventArgs(object value, string fileExtension, Action<byte[]> result = null) : EventArgs {
    public object Value {
        get;
        set => field = value;
    } = value;

    public string FileExtension {
        get;
        set => field = value;
    } = fileExtension;

    /// <summary>
    /// Optional byte-array callback; stays null when the constructor argument is omitted.
    /// </summary>
    public Action<byte[]> Result {
        get;
        set;
    } = result;
}
