/*
 * Registers the SQLite import service with Autofac as the database import implementation.
 */
using Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Services;
using Autofac;

namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Sqlite;

public class DatabaseImporterEvPosSqliteModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // InstancePerDependency: each resolution gets its own new instance.
        builder.RegisterType<ImportDatabaseToSqliteService>().As<IImportDatabaseService>().InstancePerDependency();
    }
}
