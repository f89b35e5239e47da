/*
 * Event data naming a view and whether to show it as a dialog.
 */
namespace Obmerio.Core.Common;

public class SimpleViewEventArgs(string viewName, bool isDialog) : EventArgs {
    public string ViewName {
        get;
        set => field = value;
    } = viewName;

    public bool IsDialog {
        get;
        set => field = value;
    } = isDialog;
}
