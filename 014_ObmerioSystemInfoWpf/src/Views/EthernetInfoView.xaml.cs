/*
 * Code-behind for the Ethernet details view; it only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.SystemInfo.Wpf.Views;

public partial class EthernetInfoView : SimpleView
{
    public EthernetInfoView()
    {
        InitializeComponent();
    }
}
