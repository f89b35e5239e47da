/*
 * Code-behind for the stock-transaction detail edit view; its constructor only loads the content
 * defined in its XAML markup.
 */
namespace Obmerio.ZalnoRen.Lite.Views
{
    /// <summary>
    /// Interaction logic for AddOrEditStockTransactionDetail.xaml
    /// </summary>
    public partial class AddOrEditStockTransactionDetail : Obmerio.Wpf.Abstractions.Controls.AddOrEditView
    {
        public AddOrEditStockTransactionDetail()
        {
            InitializeComponent();
        }
    }
}
