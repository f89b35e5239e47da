using Obmerio.ZalnoRen.Lite.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Wpf.Views;
/// <summary>
/// Interaction logic for AdjustmentView.xaml
/// </summary>
public partial class AdjustmentView : SimpleView
{
    /// <summary>
    /// Shown for AdjustmentViewModel through the template mapping set up in the module.
    /// </summary>
    public AdjustmentView()
    {
        InitializeComponent();
    }
}
