/*
 * Code-behind for the add-note view; InitializeComponent loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Note.Wpf.Views;

public partial class AddNote : AddOrEditView
{
    public AddNote()
    {
        InitializeComponent();
    }
}
