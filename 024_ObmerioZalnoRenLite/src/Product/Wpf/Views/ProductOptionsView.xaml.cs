/*
 * Code-behind for the product options view; it only builds the XAML layout.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Product.Wpf.Views
{
    public partial class ProductOptionsView : SimpleView
    {
        public ProductOptionsView()
        {
            InitializeComponent();
        }
    }
}
