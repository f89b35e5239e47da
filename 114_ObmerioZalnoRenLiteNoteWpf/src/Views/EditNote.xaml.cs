/*
 * Code-behind for the edit-note view; InitializeComponent loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Note.Wpf.Views;

public partial class EditNote : AddOrEditView
{
    public EditNote()
    {
        InitializeComponent();
    }
}
