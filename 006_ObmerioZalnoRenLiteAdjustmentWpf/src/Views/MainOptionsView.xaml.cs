using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Wpf.Views;

/// <summary>
/// Interaction logic for MainOptionsView.xaml
/// </summary>
public partial class MainOptionsView : SimpleView
{
    /// <summary>
    /// The main options view is a SimpleView, not an AddOrEditView, and declares no content.
    /// </summary>
    public MainOptionsView()
    {
        this.InitializeComponent();
    }
}
