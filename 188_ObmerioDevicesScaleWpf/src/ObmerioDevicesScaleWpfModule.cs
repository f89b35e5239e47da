using Autofac;
using Obmerio.Core.Common;
using Obmerio.Devices.Scale.Wpf.ViewModels;
using Obmerio.Devices.Scale.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Devices.Scale.Wpf;

/// <summary>
/// Registers the weight monitor (opened by name "WeightMonitor" from the user settings) with its view.
/// </summary>
public class ObmerioDevicesScaleWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<WeightMonitorViewModel>().InstancePerDependency();
        DataTemplateHelper.RegisterDataTemplatesInCode([new Tuple<Type, Type>(typeof(WeightMonitorViewModel), typeof(WeightMonitor))]);
        HostManager.RegisterViewModel("WeightMonitor", typeof(WeightMonitorViewModel));
    }
}
