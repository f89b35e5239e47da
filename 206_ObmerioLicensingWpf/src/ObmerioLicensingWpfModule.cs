/*
 * Registers the licensing screens with the application when Autofac loads this module. Load
 * registers three view models, pairs each one with its view type for DataTemplateHelper, and
 * registers each view model type with HostManager under a string name.
 */
using System;
using System.Collections.Generic;

using Autofac;

using Obmerio.Licensing.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Licensing.Wpf;

public class ObmerioLicensingWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // InstancePerDependency makes Autofac build a new view model on every resolve, so two
        // hosts asking for the same screen never share state.
        builder.RegisterType<LicenseViewModel>().InstancePerDependency();
        builder.RegisterType<LicenseManagementViewModel>().InstancePerDependency();
        builder.RegisterType<NewLicenseRequestViewModel>().InstancePerDependency();

        // Each tuple is ordered as (view model type, view type), so swapping the two types breaks
        // the pairing passed to DataTemplateHelper.
        List<Tuple<Type, Type>> dtParameters = [
            new (typeof(LicenseViewModel), typeof(Views.LicenseView)),
            new (typeof(LicenseManagementViewModel), typeof(Views.LicenseManagementView)),
            new (typeof(NewLicenseRequestViewModel), typeof(Views.NewLicenseRequestView))
        ];

        DataTemplateHelper.RegisterDataTemplatesInCode(dtParameters);

        Core.Common.HostManager.RegisterViewModel("License", typeof(LicenseViewModel));
        Core.Common.HostManager.RegisterViewModel("LicenseManagement", typeof(LicenseManagementViewModel));
        Core.Common.HostManager.RegisterViewModel("NewLicenseRequest", typeof(NewLicenseRequestViewModel));
    }
}
