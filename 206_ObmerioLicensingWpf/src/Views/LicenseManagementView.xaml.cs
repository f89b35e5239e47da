using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Licensing.Wpf.Views;

/// <summary>
/// Interaction logic for LicenseManagementView.xaml
/// </summary>
public partial class LicenseManagementView : SimpleView
{
    /// <summary>
    /// Content comes from the data template registered for LicenseManagementViewModel.
    /// </summary>
    public LicenseManagementView()
    {
        InitializeComponent();
    }
}
