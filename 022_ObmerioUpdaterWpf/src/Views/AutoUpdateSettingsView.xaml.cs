/*
 * Loads the XAML layout of the automatic-update settings page, a SimpleView.
 */
using Obmerio.Wpf.Abstractions.Controls;
using System.Windows.Controls;


namespace Obmerio.Updater.Wpf.Views;

public partial class AutoUpdateSettingsView : SimpleView
{
    public AutoUpdateSettingsView()
    {
        this.InitializeComponent();
    }
}
