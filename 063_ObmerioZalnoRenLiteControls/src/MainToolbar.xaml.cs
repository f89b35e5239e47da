/*
 * Code-behind that only loads the toolbar's XAML-defined layout, adding no behavior.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Controls;

/// <summary>
/// MainToolbar.xaml etkileşim mantığı
/// </summary>
public partial class MainToolbar : UserControl
{
    public MainToolbar()
    {
        // Loads and connects the elements declared in the XAML.
        InitializeComponent();
    }
}
