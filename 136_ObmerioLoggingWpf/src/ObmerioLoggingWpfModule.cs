/*
 * Autofac module that connects the logging settings page to the host. It registers
 * LoggingSettingsViewModel as an ISettingsViewModel and also under the name LoggingSettings, with
 * a new instance for each resolve. It pairs the view model with LoggingSettingsView and registers
 * it with HostManager under that same key.
 */
using System;
using Autofac;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Logging.Wpf.ViewModels;
using Obmerio.Logging.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Logging.Wpf;

public class ObmerioLoggingWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<LoggingSettingsViewModel>()
            .As<ISettingsViewModel>()
            .Named<ISettingsViewModel>("LoggingSettings")
            .InstancePerDependency();

        // Each tuple pairs a view model type with the view type used to display it.
        DataTemplateHelper.RegisterDataTemplatesInCode(
            [
                new Tuple<Type, Type>(typeof(LoggingSettingsViewModel), typeof(LoggingSettingsView)),
            ]);

        HostManager.RegisterViewModel("LoggingSettings", typeof(LoggingSettingsViewModel));
    }
}
