/*
 * Add-or-edit product view that shows the line count of the additional-barcodes editor, refreshed
 * on load and on each value change.
 */
using Obmerio.Wpf.Abstractions.Controls;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.Views;

public partial class AddOrEditProduct : AddOrEditView
{
    public AddOrEditProduct()
    {
        InitializeComponent();

        additionalBarcodesEdit.Loaded += (_, _) => UpdateLineCount();
        additionalBarcodesEdit.EditValueChanged += (_, _) => UpdateLineCount();
    }

    private void UpdateLineCount()
    {
        var text = additionalBarcodesEdit.Text ?? string.Empty;
        // Empty text counts as one line, and "A\nB\n" splits into three, so a trailing newline
        // adds a line.
        var lines = text.Length == 0 ? 1 : text.Split('\n').Length;
        lineNums.Text = lines.ToString();
    }
}
