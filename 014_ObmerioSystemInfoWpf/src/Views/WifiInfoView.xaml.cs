/*
 * Code-behind for the Wi-Fi details view; it only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.SystemInfo.Wpf.Views;

public partial class WifiInfoView : SimpleView
{
    public WifiInfoView()
    {
        InitializeComponent();
    }
}
