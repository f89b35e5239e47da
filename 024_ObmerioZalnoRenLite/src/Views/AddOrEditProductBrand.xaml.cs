/*
 * Code-behind for the product brand add-or-edit view; it only builds its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.Views;

public partial class AddOrEditProductBrand : AddOrEditView
{
    public AddOrEditProductBrand()
    {
        InitializeComponent();
    }
}
