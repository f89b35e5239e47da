/*
 * Code-behind that only loads the view's XAML through InitializeComponent.
 */
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Communication.EMail.Wpf.Views;

public partial class SmtpSettingsView : SimpleView
{
    public SmtpSettingsView()
    {
        InitializeComponent();
    }
}
