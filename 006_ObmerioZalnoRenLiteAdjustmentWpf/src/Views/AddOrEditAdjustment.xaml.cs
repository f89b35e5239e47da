/*
 * Code-behind for the adjustment add/edit view; it builds its XAML on construction.
 */
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Wpf.Views;

public partial class AddOrEditAdjustment : AddOrEditView
{
    public AddOrEditAdjustment()
    {
        InitializeComponent();
    }
}
