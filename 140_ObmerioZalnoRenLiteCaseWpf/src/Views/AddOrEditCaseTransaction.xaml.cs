/*
 * Code-behind for the case transaction add-or-edit view; it only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf.Views;

public partial class AddOrEditCaseTransaction : AddOrEditView
{
    public AddOrEditCaseTransaction()
    {
        InitializeComponent();
    }
}
