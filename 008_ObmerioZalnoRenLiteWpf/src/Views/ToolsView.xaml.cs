using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Wpf.Views;

/// <summary>
/// Interaction logic for ToolsView.xaml
/// </summary>
public partial class ToolsView : SimpleView
{
    /// <summary>
    /// Shown for ToolsViewModel through the template mapping set up in the module.
    /// </summary>
    public ToolsView()
    {
        InitializeComponent();
    }
}
