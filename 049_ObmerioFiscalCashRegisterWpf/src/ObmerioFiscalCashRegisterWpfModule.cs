/*
 * Registers the fiscal cash register WPF services and settings editor with Autofac, pairs the
 * editor view model with its control, and exposes the editor to the host under a key.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.FiscalCashRegister.Wpf.Abstractions;
using Obmerio.FiscalCashRegister.Wpf.Controls;
using Obmerio.FiscalCashRegister.Wpf.Services;
using Obmerio.FiscalCashRegister.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.FiscalCashRegister.Wpf;

public class ObmerioFiscalCashRegisterWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // Each resolve creates a new instance, and IfNotRegistered skips these registrations when
        // another registration of the same service already exists.
        builder.RegisterType<FcrUserNotificationService>().As<IFcrUserNotificationService>().InstancePerDependency().IfNotRegistered(typeof(IFcrUserNotificationService));
        builder.RegisterType<FcrExecutionCoordinator>().InstancePerDependency().IfNotRegistered(typeof(FcrExecutionCoordinator));
        builder.RegisterType<FcrSettingsEditorViewModel>().InstancePerDependency().IfNotRegistered(typeof(FcrSettingsEditorViewModel));

        DataTemplateHelper.RegisterDataTemplatesInCode(
        [
            new(typeof(FcrSettingsEditorViewModel), typeof(FcrSettingsEditorControl)),
        ]);

        // The host can look up the editor view model by the key "FcrSettings".
        HostManager.RegisterViewModel("FcrSettings", typeof(FcrSettingsEditorViewModel));
    }
}
