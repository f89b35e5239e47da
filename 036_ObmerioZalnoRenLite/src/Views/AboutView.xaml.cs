/*
 * Code-behind for the About view; it only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Views;

public partial class AboutView : SimpleView
{
    public AboutView()
    {
        InitializeComponent();
    }
}
