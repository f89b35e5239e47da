/*
 * Carries an untyped PDF value, replaceable after construction, as event data.
 */
namespace Obmerio.Core.Common;

public class PdfViewerEventArgs(object value) : EventArgs {
    public object Value {
        get;
        set => field = value;
    } = value;
}
