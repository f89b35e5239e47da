/*
 * Code-behind for the sales detail list view, which only builds its XAML content and inherits its
 * list behaviour from ListOfView.
 */
using DevExpress.Mvvm.UI;
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;


namespace Obmerio.ZalnoRen.Lite.Views
{
    /// <summary>
    /// Interaction logic for ListOfProductSalesDetail.xaml
    /// </summary>
    public partial class ListOfProductSalesDetail : ListOfView
    {
        public ListOfProductSalesDetail()
        {
            InitializeComponent();
        }
    }
}
