/*
 * Wires the bulk short message data layer into Autofac. The SQLite migration service is always
 * registered. The context factory is registered only when the host's current provider is "Sqlite".
 * In that case one factory is built from the current database's connection string, after
 * SqliteConnectionStringResolver has adjusted it, and is shared under two factory interfaces.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.Sqlite;

public class BulkShortMessageEntityFrameworkCoreSqliteModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // A new migration service is created per resolve, so each caller gets its own context and
        // its own Dispose.
        builder.RegisterType<SqliteBulkShortMessagesMigrationService>()
            .As<IMigrationService>()
            .InstancePerDependency();

        // For any other provider, no context factory is registered here.
        if (HostManager.CurrentProviderName == "Sqlite")
        {
            var databaseSetting = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
            var connectionString = SqliteConnectionStringResolver.Resolve(databaseSetting.connectionString, HostManager.AppInfo);

            var factory = new BulkShortMessagesDbContextFactory(o =>
            {
                o.UseSqlite(connectionString).UseZalnoRenInternalIdGeneration();
            });

            // The same instance is registered under both interfaces, so every consumer shares one
            // configuration.
            builder.RegisterInstance(factory)
                .As<IRuntimeDbContextFactory>()
                .SingleInstance();

            builder.RegisterInstance(factory)
                .As<IGenericDbContextFactory<BulkShortMessagesDbContext>>()
                .SingleInstance();
        }
    }
}
