/*
 * Event data naming a view and whether it should be shown as a dialog.
 */
namespace Obmerio.Wpf.Abstractions.Services;

public class SimpleViewEventArgs :EventArgs
{
    public SimpleViewEventArgs(string viewName, bool isDialog)
    {
        ViewName = viewName;
        IsDialog = isDialog;
    }

    public string ViewName { get; set; }
    public bool IsDialog { get; set; }
}
