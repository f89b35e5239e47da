using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Wpf.Views;

/// <summary>
/// Interaction logic for AboutView.xaml
/// </summary>
public partial class AboutView : SimpleView
{
    /// <summary>
    /// Shown for AboutViewModel through the template mapping set up in the module.
    /// </summary>
    public AboutView()
    {
        InitializeComponent();
    }
}
