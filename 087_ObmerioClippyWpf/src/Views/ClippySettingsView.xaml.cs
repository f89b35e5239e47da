using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Clippy.Wpf.Views;

/// <summary>
/// Interaction logic for ClippySettingsView.xaml
/// </summary>
public partial class ClippySettingsView : SimpleView
{
    public ClippySettingsView()
    {
        // Loads the XAML markup. It must run before named elements are used.
        InitializeComponent();
    }
}
