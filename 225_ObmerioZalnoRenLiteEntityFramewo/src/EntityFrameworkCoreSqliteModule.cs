/*
 * Registers SQLite database services in Autofac only when the host's current provider is Sqlite.
 * It resolves the current database's connection string and builds one generic DbContext factory
 * that uses SQLite with internal id generation. It then registers that factory and a SQLite
 * scripts service as singletons.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Sqlite;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Sqlite;

public class EntityFrameworkCoreSqliteModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // The comparison is ordinal and case-sensitive, so any other provider name returns before
        // anything is registered.
        if (HostManager.CurrentProviderName != "Sqlite")
        {
            return;
        }

        var databaseSetting = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
        var connectionString = SqliteConnectionStringResolver.Resolve(
            databaseSetting.connectionString,
            HostManager.AppInfo);

        var factory = new ZalnoRenGenericDbContextFactory(o =>
        {
            o.UseSqlite(connectionString).UseZalnoRenInternalIdGeneration();
        });

        // The same factory object is registered under both interfaces, so resolving either one
        // yields the same shared instance.
        builder.RegisterInstance(factory)
            .As<IGenericDbContextFactory>()
            .SingleInstance();

        builder.RegisterInstance(factory)
            .As<IGenericDbContextFactory<GenericDbContext>>()
            .SingleInstance();

        builder.RegisterInstance(new SqliteScripts())
            .As<ISqlScriptsService>()
            .SingleInstance();
    }
}
