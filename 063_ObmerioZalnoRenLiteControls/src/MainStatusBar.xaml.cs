/*
 * Code-behind that only loads the status bar's XAML-defined layout, adding no behavior.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Controls;

/// <summary>
/// MainStatusBar.xaml etkileşim mantığı
/// </summary>
public partial class MainStatusBar : UserControl
{
    public MainStatusBar()
    {
        // Loads and connects the elements declared in the XAML.
        InitializeComponent();
    }
}
