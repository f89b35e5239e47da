using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Licensing.Wpf.Views;

/// <summary>
/// Interaction logic for LicenseView.xaml
/// </summary>
public partial class LicenseView : SimpleView
{
    /// <summary>
    /// Shown for LicenseViewModel through the registered data template.
    /// </summary>
    public LicenseView()
    {
        InitializeComponent();
    }
}
