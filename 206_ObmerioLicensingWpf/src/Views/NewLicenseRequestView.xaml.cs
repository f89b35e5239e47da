using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Licensing.Wpf.Views;

/// <summary>
/// Interaction logic for NewLicenseRequestView.xaml
/// </summary>
public partial class NewLicenseRequestView : SimpleView
{
    /// <summary>
    /// Shown for NewLicenseRequestViewModel through the registered data template.
    /// </summary>
    public NewLicenseRequestView()
    {
        InitializeComponent();
    }
}
