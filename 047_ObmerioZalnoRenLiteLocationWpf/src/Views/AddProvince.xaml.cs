/*
 * Code-behind for the add-province view; it only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Location.Wpf.Views;

public partial class AddProvince : AddOrEditView
{
    public AddProvince()
    {
        this.InitializeComponent();
    }
}
