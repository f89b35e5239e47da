/*
 * Code-behind for the disk details view; it only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.SystemInfo.Wpf.Views;

public partial class DiskInfoView : SimpleView
{
    public DiskInfoView()
    {
        InitializeComponent();
    }
}
