/*
 * Registers the startup screens with Autofac and the host, so each new resolve creates a fresh
 * view model. Each view model type is paired with its view type for data templates, and each is
 * also registered with HostManager under a string name that callers use to open it.
 */
using Autofac;
using System;
using Obmerio.ZalnoRen.Lite.Startup.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Startup.Wpf.Views;
using System.Collections.Generic;
using Obmerio.Wpf.Abstractions.Helpers;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Startup.Wpf;

public class StartupWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // ViewModels
        builder.RegisterType<StartupViewModel>().InstancePerDependency();
        builder.RegisterType<StartupSetupViewModel>().InstancePerDependency();
        // Besides its own type, this view model is registered as IOptionsViewModel, both unnamed
        // and under the name "StartupOptions".
        builder.RegisterType<StartupOptionsViewModel>()
               .As<IOptionsViewModel>()
               .Named<IOptionsViewModel>("StartupOptions")
               .InstancePerDependency();

        // Each tuple pairs a view model type with the view type that displays it.
        List<Tuple<Type, Type>> typeList =
        [
            new(typeof(StartupViewModel), typeof(StartupView)),
            new(typeof(StartupSetupViewModel), typeof(StartupSetupView)),
            new(typeof(StartupOptionsViewModel), typeof(StartupOptionsView))
        ];
        DataTemplateHelper.RegisterDataTemplatesInCode(typeList);
        HostManager.RegisterViewModel("Startup", typeof(StartupViewModel));
        // StartupOptionsViewModel opens the setup dialog through this "StartupSetup" name.
        HostManager.RegisterViewModel("StartupSetup", typeof(StartupSetupViewModel));
        HostManager.RegisterViewModel("StartupOptions", typeof(StartupOptionsViewModel));
    }
}
