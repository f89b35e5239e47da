/*
 * Code-behind for the DevExpress themed main window; it only loads its XAML.
 */
using DevExpress.Xpf.Core;

namespace Obmerio.ZalnoRen.Lite.Windows;

public partial class MainWindow : ThemedWindow
{
    public MainWindow()
    {
        InitializeComponent();
    }
}
