/*
 * Code-behind that only loads the button list's XAML-defined layout, adding no behavior.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Controls;

/// <summary>
/// MainButtonList.xaml etkileşim mantığı
/// </summary>
public partial class MainButtonList : UserControl
{
    public MainButtonList()
    {
        // Loads and connects the elements declared in the XAML.
        InitializeComponent();
    }
}
