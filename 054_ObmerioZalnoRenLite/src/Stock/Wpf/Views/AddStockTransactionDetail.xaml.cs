/*
 * Add view for a transaction detail; InitializeComponent loads its XAML markup.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Stock.Wpf.Views;

public partial class AddStockTransactionDetail : AddOrEditView
{
    public AddStockTransactionDetail()
    {
        InitializeComponent();
    }
}
