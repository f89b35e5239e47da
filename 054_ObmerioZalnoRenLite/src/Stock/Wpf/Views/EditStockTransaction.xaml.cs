/*
 * Code-behind for the stock transaction edit view; InitializeComponent loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Stock.Wpf.Views
{
    public partial class EditStockTransaction : AddOrEditView
    {
        public EditStockTransaction()
        {
            InitializeComponent();
        }
    }
}
