/*
 * Holds the XAML layout for the settings view model; construction only loads that markup.
 */
using System.Windows;
using System.Windows.Controls;

using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Communication.Wpf.Views;

public partial class CommunicationSettingsView : SimpleView
{
    public CommunicationSettingsView() =>
        InitializeComponent();
}
