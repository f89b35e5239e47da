/*
 * Wires the updater UI into the application when Autofac loads this module. Three view models are
 * registered, and each resolve yields a new instance. Each is paired with its view through
 * code-built data templates and registered under a string key with HostManager.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Updater.Wpf.ViewModels;
using Obmerio.Updater.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Updater.Wpf;

public class ObmerioUpdaterWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // The name lets this page be resolved apart from the other ISettingsViewModel
        // registrations, such as the one on the next line.
        builder.RegisterType<AutoUpdateSettingsViewModel>().As<ISettingsViewModel>().Named<ISettingsViewModel>("AutoUpdateSettings").InstancePerDependency();
        builder.RegisterType<ManualUpdateViewModel>().As<ISettingsViewModel>().Named<ISettingsViewModel>("ManualUpdate").InstancePerDependency();
        builder.RegisterType<UpdateDownloadViewModel>().InstancePerDependency();

        DataTemplateHelper.RegisterDataTemplatesInCode(
        [
            new (typeof(AutoUpdateSettingsViewModel), typeof(AutoUpdateSettingsView)),
            new (typeof(ManualUpdateViewModel), typeof(ManualUpdateView)),
            new (typeof(UpdateDownloadViewModel), typeof(UpdateDownloadView))
        ]);

        HostManager.RegisterViewModel("AutoUpdateSettings", typeof(AutoUpdateSettingsViewModel));
        HostManager.RegisterViewModel("ManualUpdate", typeof(ManualUpdateViewModel));
        HostManager.RegisterViewModel("UpdateDownload", typeof(UpdateDownloadViewModel));
    }
}
