/*
 * Code-behind for a DevExpress splash window; it only loads its XAML.
 */
using System.Windows;

using DevExpress.Xpf.Core;

namespace Obmerio.ZalnoRen.Desktop;

public partial class SplashScreen1 : SplashScreenWindow
{
    public SplashScreen1()
    {
        InitializeComponent();
    }
}
