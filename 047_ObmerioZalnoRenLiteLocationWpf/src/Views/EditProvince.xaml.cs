/*
 * Code-behind for the edit-province view; it only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Location.Wpf.Views;

public partial class EditProvince : AddOrEditView
{
    public EditProvince()
    {
        this.InitializeComponent();
    }
}
