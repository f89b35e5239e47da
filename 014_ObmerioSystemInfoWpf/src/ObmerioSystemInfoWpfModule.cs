/*
 * Registers the disk, Ethernet, Wi-Fi and system-info view models with Autofac, pairs each with
 * its view through DataTemplateHelper, and registers each view model type with HostManager under a
 * string key. SystemInfoView passes the keys "DiskInfo", "EthernetInfo" and "WifiInfo" to
 * ISimpleViewService.Show, so those strings must match the ones registered here.
 */
using System.Collections.Generic;
using Autofac;
using Obmerio.Core.Common;
using Obmerio.SystemInfo.Wpf.ViewModels;
using Obmerio.SystemInfo.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;
using Tuple = System.Tuple<System.Type, System.Type>;

namespace Obmerio.SystemInfo.Wpf;

public class ObmerioSystemInfoWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // IfNotRegistered keeps any registration already made for the type, so a host that
        // registers its own first is not overridden. InstancePerDependency gives each resolve a
        // new view model.
        builder.RegisterType<EthernetInfoViewModel>().IfNotRegistered(typeof(EthernetInfoViewModel)).InstancePerDependency();
        builder.RegisterType<WifiInfoViewModel>().IfNotRegistered(typeof(WifiInfoViewModel)).InstancePerDependency();
        builder.RegisterType<DiskInfoViewModel>().IfNotRegistered(typeof(DiskInfoViewModel)).InstancePerDependency();
        builder.RegisterType<SystemInfoViewModel>().IfNotRegistered(typeof(SystemInfoViewModel)).InstancePerDependency();

        // Each tuple pairs a view model type with the view type used to display it.
        var viewModelViewMappings = new List<Tuple>(capacity: 4)
        {
            new(typeof(SystemInfoViewModel), typeof(SystemInfoView)),
            new(typeof(DiskInfoViewModel), typeof(DiskInfoView)),
            new(typeof(EthernetInfoViewModel), typeof(EthernetInfoView)),
            new(typeof(WifiInfoViewModel), typeof(WifiInfoView)),
        };

        DataTemplateHelper.RegisterDataTemplatesInCode(viewModelViewMappings);
        
        HostManager.RegisterViewModel("SystemInfo", typeof(SystemInfoViewModel));
        HostManager.RegisterViewModel("DiskInfo", typeof(DiskInfoViewModel));
        HostManager.RegisterViewModel("EthernetInfo", typeof(EthernetInfoViewModel));
        HostManager.RegisterViewModel("WifiInfo", typeof(WifiInfoViewModel));
    }
}
