/*
 * Code-behind for the edit-district view; it only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Location.Wpf.Views;

public partial class EditDistrict : AddOrEditView
{
    public EditDistrict()
    {
        this.InitializeComponent();
    }
}
