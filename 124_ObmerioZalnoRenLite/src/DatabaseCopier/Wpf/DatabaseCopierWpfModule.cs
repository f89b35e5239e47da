/*
 * Registers the database copy view model with Autofac, maps it to its WPF view through a
 * code-built data template, and registers it with the host under a string key.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Obmerio.ZalnoRen.Lite.DatabaseCopier.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Views;
using Obmerio.Wpf.Abstractions.Helpers;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.DatabaseCopier.Wpf;

public class DatabaseCopierWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // Each resolve creates a new view model instance, so no state is shared between
        // resolutions.
        builder.RegisterType<DatabaseCopyViewModel>().InstancePerDependency();
        DataTemplateHelper.RegisterDataTemplatesInCode(new List<Tuple<Type, Type>>
        {
            Tuple.Create(typeof(DatabaseCopyViewModel), typeof(DatabaseCopyView))
        });
        
        HostManager.RegisterViewModel("DatabaseCopy", typeof(DatabaseCopyViewModel));
    }
}
