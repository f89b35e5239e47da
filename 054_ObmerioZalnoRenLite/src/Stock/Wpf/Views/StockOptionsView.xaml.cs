/*
 * Options view paired with StockOptionsViewModel; its constructor only loads XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Stock.Wpf.Views;

public partial class StockOptionsView : SimpleView
{
    public StockOptionsView()
    {
        InitializeComponent();
    }
}
