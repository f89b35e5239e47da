/*
 * Code-behind for the edit-adjustment view; its constructor only loads its XAML through
 * InitializeComponent.
 */
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Wpf.Views;
/// <summary>
/// Interaction logic for EditAdjustment.xaml
/// </summary>
public partial class EditAdjustment : AddOrEditView
{
    public EditAdjustment()
    {
        this.InitializeComponent();
    }
}
