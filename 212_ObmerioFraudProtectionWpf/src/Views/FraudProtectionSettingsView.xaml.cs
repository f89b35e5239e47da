/*
 * WPF view whose XAML layout InitializeComponent loads, registered as the data template for
 * FraudProtectionSettingsViewModel.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.FraudProtection.Wpf.Views;

public partial class FraudProtectionSettingsView : SimpleView
{
    public FraudProtectionSettingsView()
    {
        InitializeComponent();
    }
}
