/*
 * Code-behind for the product groups view. Its constructor only loads the content defined in the
 * XAML.
 */
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Retail.Wpf.Views
{
    /// <summary>
    /// Interaction logic for RetailSalesProductGroupsView.xaml
    /// </summary>
    public partial class RetailSalesProductGroupsView : UserControl
    {
        public RetailSalesProductGroupsView()
        {
            InitializeComponent();
        }
    }
}
