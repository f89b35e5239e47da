/*
 * Code-behind for the stock-transaction edit view; its constructor only loads the content defined
 * in its XAML markup.
 */
namespace Obmerio.ZalnoRen.Lite.Views
{
    /// <summary>
    /// Interaction logic for AddOrEditStockTransaction.xaml
    /// </summary>
    public partial class AddOrEditStockTransaction : Obmerio.Wpf.Abstractions.Controls.AddOrEditView
    {
        public AddOrEditStockTransaction()
        {
            InitializeComponent();
        }
    }
}
