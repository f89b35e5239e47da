/*
 * Registers the EvPos import view model with Autofac so each resolution gets a new instance. It
 * also maps the view model to the ImportDatabaseFromEvPos view through a data template built in
 * code, and records it with HostManager under a string key.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Wpf;

public class DatabaseImporterEvPosWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<ImportDatabaseFromEvPosViewModel>().InstancePerDependency();

        DataTemplateHelper.RegisterDataTemplatesInCode(
            [new Tuple<Type, Type>(typeof(ImportDatabaseFromEvPosViewModel), typeof(ImportDatabaseFromEvPos))]);

        HostManager.RegisterViewModel("ImportDatabaseFromEvPos", typeof(ImportDatabaseFromEvPosViewModel));
    }
}
