using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Wpf.Views;
/// <summary>
/// Interaction logic for AddAdjustment.xaml
/// </summary>
public partial class AddAdjustment : AddOrEditView
{
    /// <summary>
    /// The add form holds an Image named imageEditor, which the options forms lack.
    /// </summary>
    public AddAdjustment()
    {
        this.InitializeComponent();
    }
}
