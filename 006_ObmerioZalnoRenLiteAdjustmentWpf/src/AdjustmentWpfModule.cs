/*
 * Registers the adjustment screens with Autofac and with HostManager's name lookup. Five view
 * model types are registered so that each resolve creates a new instance. Each view model type is
 * paired with its view type for DataTemplateHelper. HostManager then maps a name to each view
 * model type.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Adjustment.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Adjustment.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Wpf;

public class AdjustmentWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<AddAdjustmentViewModel>().InstancePerDependency();
        builder.RegisterType<EditAdjustmentViewModel>().InstancePerDependency();
        builder.RegisterType<AddOptionsViewModel>().InstancePerDependency();
        builder.RegisterType<EditOptionsViewModel>().InstancePerDependency();
        // This type can be resolved both as IOptionsViewModel and by the key "MainOptions". The
        // same string is the HostManager name below, so the two must change together.
        builder.RegisterType<MainOptionsViewModel>().As<IOptionsViewModel>().Named<IOptionsViewModel>("MainOptions")
            .InstancePerDependency();

        var viewModelsList = new List<Tuple<Type, Type>>
        {
            new(typeof(AddAdjustmentViewModel), typeof(AddAdjustment)),
            new(typeof(EditAdjustmentViewModel), typeof(EditAdjustment)),
            new(typeof(AddOptionsViewModel), typeof(AddOptions)),
            new(typeof(EditOptionsViewModel), typeof(EditOptions)),
            new(typeof(MainOptionsViewModel), typeof(MainOptionsView))
        };

        DataTemplateHelper.RegisterDataTemplatesInCode(viewModelsList);

        // nameof ties each name to its view class name. The options entry instead uses the literal
        // "MainOptions", not MainOptionsView.
        HostManager.RegisterViewModel(nameof(AddAdjustment), typeof(AddAdjustmentViewModel));
        HostManager.RegisterViewModel(nameof(EditAdjustment), typeof(EditAdjustmentViewModel));
        HostManager.RegisterViewModel(nameof(AddOptions), typeof(AddOptionsViewModel));
        HostManager.RegisterViewModel(nameof(EditOptions), typeof(EditOptionsViewModel));
        HostManager.RegisterViewModel("MainOptions", typeof(MainOptionsViewModel));
    }
}
