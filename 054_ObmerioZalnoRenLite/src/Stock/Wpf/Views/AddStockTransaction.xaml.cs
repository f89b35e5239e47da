/*
 * Code-behind for the stock transaction add view; InitializeComponent loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Stock.Wpf.Views
{
    public partial class AddStockTransaction : AddOrEditView
    {
        public AddStockTransaction()
        {
            InitializeComponent();
        }
    }
}
