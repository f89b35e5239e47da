/*
 * Code-behind for the main user control; it only loads its XAML.
 */
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Views;

public partial class MainView : UserControl
{
    public MainView()
    {
        InitializeComponent();
    }
}
