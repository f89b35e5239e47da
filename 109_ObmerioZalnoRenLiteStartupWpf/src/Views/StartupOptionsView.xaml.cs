/*
 * Code-behind for the startup options view, whose constructor only loads the content defined in
 * XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Startup.Wpf.Views;

/// <summary>
/// StartupOptionsView.xaml etkileşim mantığı
/// </summary>
public partial class StartupOptionsView : SimpleView
{
    public StartupOptionsView()
    {
        InitializeComponent();
    }
}
