/*
 * Code-behind for the add-district view; it only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Location.Wpf.Views;

public partial class AddDistrict : AddOrEditView
{
    public AddDistrict()
    {
        this.InitializeComponent();
    }
}
