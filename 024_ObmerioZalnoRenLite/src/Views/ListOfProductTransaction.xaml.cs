/*
 * Code-behind for the product transaction list view; it only builds its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Views;

public partial class ListOfProductTransaction : ListOfView
{
    public ListOfProductTransaction()
    {
        InitializeComponent();
    }
}
