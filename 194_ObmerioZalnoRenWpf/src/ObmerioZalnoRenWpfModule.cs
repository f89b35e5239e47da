using Autofac;
using Obmerio.Core.Common;
using Obmerio.Wpf.Abstractions.Helpers;
using Obmerio.ZalnoRen.Wpf.ViewModels;
using Obmerio.ZalnoRen.Wpf.Views;

namespace Obmerio.ZalnoRen.Wpf;

/// <summary>
/// What AddObmerioZalnoRenWpf adds, for the module loader: the PC/SC monitor view model, its view,
/// and its view name "PcscMonitor" (opened from the user settings).
/// </summary>
public class ObmerioZalnoRenWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<PcscMonitorViewModel>().InstancePerDependency();
        DataTemplateHelper.RegisterDataTemplatesInCode([new Tuple<Type, Type>(typeof(PcscMonitorViewModel), typeof(PcscMonitor))]);
        HostManager.RegisterViewModel("PcscMonitor", typeof(PcscMonitorViewModel));
    }
}
