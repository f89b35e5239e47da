/*
 * Code-behind for the add-transaction-group view, which only loads its XAML markup.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf.Views;

public partial class AddCaseTransactionGroup : AddOrEditView
{
    public AddCaseTransactionGroup()
    {
        InitializeComponent();
    }
}
