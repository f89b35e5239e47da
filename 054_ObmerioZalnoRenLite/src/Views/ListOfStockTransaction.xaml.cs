/*
 * List view for stock transactions; its constructor only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Views
{
    public partial class ListOfStockTransaction : ListOfView
    {
        public ListOfStockTransaction()
        {
            InitializeComponent();
        }
    }
}
