using Autofac;
using Obmerio.Core.Common;
using Obmerio.Importing.Wpf.UI;
using Obmerio.Importing.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Helpers;
using System;
using System.Collections.Generic;

namespace Obmerio.Importing.Wpf;

/// <summary>
/// Autofac module that registers the CSV Importer ViewModel and maps it to its WPF View.
/// </summary>
public class ObmerioImportingWpfModule : Module
{
    /// <summary>
    /// Adds the view model, the view that renders it and a name for resolving it. The view model is
    /// registered only if no earlier module has registered it, so an existing registration stays in
    /// force.
    /// </summary>
    protected override void Load(ContainerBuilder builder)
    {
        // Register the CsvImporterViewModel
        builder.RegisterType<CsvImporterViewModel>()
               .InstancePerDependency()
               .IfNotRegistered(typeof(CsvImporterViewModel));

        // Register DataTemplate mapping
        DataTemplateHelper.RegisterDataTemplatesInCode(new List<Tuple<Type, Type>>
        {
            new(typeof(CsvImporterViewModel), typeof(CsvImporter)),
        });

        // Register in HostManager so the view model can be resolved by name
        HostManager.RegisterViewModel("CsvImporter", typeof(CsvImporterViewModel));
    }
}
