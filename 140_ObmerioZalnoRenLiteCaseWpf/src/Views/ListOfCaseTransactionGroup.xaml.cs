/*
 * Code-behind for the transaction-group list view, which only loads its XAML markup.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf.Views;

public partial class ListOfCaseTransactionGroup : ListOfView
{
    public ListOfCaseTransactionGroup()
    {
        InitializeComponent();
    }
}
