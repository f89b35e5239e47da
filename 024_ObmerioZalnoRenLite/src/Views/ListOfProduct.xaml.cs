/*
 * Code-behind for the product list view; it only builds its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Views;

public partial class ListOfProduct : ListOfView
{
    public ListOfProduct()
    {
        InitializeComponent();
    }
}
