/*
 * Code-behind for the edit-case-transaction view, which only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf.Views;

public partial class EditCaseTransaction : AddOrEditView
{
    public EditCaseTransaction()
    {
        InitializeComponent();
    }
}
