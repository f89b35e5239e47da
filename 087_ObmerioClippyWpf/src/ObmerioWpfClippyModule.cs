/*
 * Registers the Clippy settings view model with Autofac, pairs it with its view through a data
 * template built in code, and registers it with the host under a model name.
 */
using Autofac;
using Obmerio.Clippy.Wpf.ViewModels;
using Obmerio.Clippy.Wpf.Views;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Clippy.Wpf;

/// <summary>
/// The WPF app host module that registers all the services for the app.
/// </summary>
public sealed class ObmerioWpfClippyModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // Each resolve creates a new instance, whether it is requested as the plain interface or
        // by the "ClippySettings" name.
        builder
            .RegisterType<ClippySettingsViewModel>()
            .As<ISettingsViewModel>()
            .Named<ISettingsViewModel>("ClippySettings")
            .InstancePerDependency();
        DataTemplateHelper.RegisterDataTemplatesInCode([
            new(typeof(ClippySettingsViewModel), typeof(ClippySettingsView))]);
        
        // The host key "ClippySettingsModel" differs from the Autofac name above.
        HostManager.RegisterViewModel("ClippySettingsModel", typeof(ClippySettingsViewModel));
    }
}
