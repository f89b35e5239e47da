/*
 * Autofac module for the importer application layer: it first registers the contracts module, then
 * maps the import app service to its interface.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.Application.Contracts;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.Application.Contracts.ImportDatabases;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.Application.ImportDatabases;

namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.Application;

public class DatabaseImporterApplicationModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterModule<DatabaseImporterApplicationContractsModule>();

        // InstancePerDependency means every resolve of the interface builds a new wrapper around
        // the injected import service.
        builder.RegisterType<ImportDatabaseAppService>()
            .As<IImportDatabaseAppService>()
            .InstancePerDependency();
    }
}
