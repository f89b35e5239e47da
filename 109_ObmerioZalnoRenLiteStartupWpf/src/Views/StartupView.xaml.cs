/*
 * Code-behind for the startup view, whose constructor only loads the content defined in XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Startup.Wpf.Views;

/// <summary>
/// StartupView.xaml etkileşim mantığı
/// </summary>
public partial class StartupView : SimpleView
{
    public StartupView()
    {
        InitializeComponent();
    }
}
