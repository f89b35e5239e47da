/*
 * List view for transaction details; its constructor only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Views;

public partial class ListOfStockTransactionDetail : ListOfView
{
    public ListOfStockTransactionDetail()
    {
        InitializeComponent();
    }
}
