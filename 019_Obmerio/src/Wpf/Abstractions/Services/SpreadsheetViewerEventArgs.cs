/*
 * Carries an untyped value and its file extension, plus a byte-array callback that defaults to
 * null. Anyone invoking Result must first check that it is set.
 */
namespace Obmerio.Wpf.Abstractions.Services;

public class SpreadsheetViewerEventArgs : EventArgs
{
    public SpreadsheetViewerEventArgs(object value, string fileExtension, Action<byte[]> result = null)
    {
        this.Value = value;
        this.FileExtension = fileExtension;
        this.Result = result;
    }

    public object Value { get; set; }

    public string FileExtension { get; set; }

    public Action<byte[]> Result { get; set; }
}
