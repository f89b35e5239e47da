/*
 * Code-behind for the product brand list view; it only builds its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Views;

public partial class ListOfProductBrand : ListOfView
{
    public ListOfProductBrand()
    {
        InitializeComponent();
    }
}
