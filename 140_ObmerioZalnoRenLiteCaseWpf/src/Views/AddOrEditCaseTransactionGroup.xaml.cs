/*
 * Code-behind for the transaction group add-or-edit view; it only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf.Views;

public partial class AddOrEditCaseTransactionGroup : AddOrEditView
{
    public AddOrEditCaseTransactionGroup()
    {
        InitializeComponent();
    }
}
