/*
 * Code-behind for the product group list view; it only builds its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Views;

public partial class ListOfProductGroup : ListOfView
{
    public ListOfProductGroup()
    {
        InitializeComponent();
    }
}
