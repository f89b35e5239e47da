/*
 * Code-behind for the summary view, where clicking a card opens a details dialog. Each handler
 * reads the view model from the clicked element's DataContext and returns quietly if it is another
 * type. It then resolves ISimpleViewService through HostManager and shows that card's model as a
 * dialog under a name registered in the module.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using Obmerio.Core.Common;
using Obmerio.Wpf.Abstractions.Controls;
using Obmerio.Wpf.Abstractions.Services;
using Obmerio.SystemInfo.Wpf.ViewModels;

namespace Obmerio.SystemInfo.Wpf.Views;

public partial class SystemInfoView : SimpleView
{
    public SystemInfoView()
    {
        InitializeComponent();
    }

    private async void OpenWifiDetails_Click(object sender, RoutedEventArgs e)
    {
        // The pattern also rejects senders that are not FrameworkElements.
        if (sender is not FrameworkElement { DataContext: WifiInfoViewModel viewModel })
            return;

        var viewService = HostManager.GetRequiredService<ISimpleViewService>();
        // Wi-Fi cards carry a NetworkInterfaceItem like Ethernet cards; only the view name
        // differs.
        await viewService.Show<NetworkInterfaceItem>(viewName: "WifiInfo", model: viewModel.Model, isDialog: true);
    }

    private async void OpenEthernetDetails_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not FrameworkElement { DataContext: EthernetInfoViewModel viewModel })
            return;

        var viewService = HostManager.GetRequiredService<ISimpleViewService>();
        await viewService.Show<NetworkInterfaceItem>(viewName: "EthernetInfo", model: viewModel.Model, isDialog: true);
    }

    private async void OpenDiskDetails_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not FrameworkElement { DataContext: DiskInfoViewModel viewModel })
            return;

        var viewService = HostManager.GetRequiredService<ISimpleViewService>();
        await viewService.Show<DiskInfoItem>(viewName: "DiskInfo", model: viewModel.Model, isDialog: true);
    }
}
