/*
 * Registers the location migration service with the container in every case. Only when the host's
 * current provider is "Sqlite" does it also build one LocationsDbContextFactory and register it.
 * That factory takes the current database's connection string, resolved against the app info, and
 * configures contexts to use SQLite with ZalnoRen internal id generation.
 */
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;
using Obmerio.Abstractions;
using Obmerio.Core.Common;
using Obmerio.Core.Config;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Configuration.Json;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.Sqlite;

public class LocationEntityFrameworkCoreSqliteModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // Each resolution gets a new migration service, so every caller holds its own context from
        // InitAsync and disposes it separately.
        builder.RegisterType<SqliteLocationsMigrationService>()
            .As<IMigrationService>()
            .InstancePerDependency();


        // For any other provider this module registers no context factory, but the migration
        // service stays registered.
        if (HostManager.CurrentProviderName == "Sqlite")
        {

            DatabaseSetting dbSetting = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
            var sqliteConnectionString = SqliteConnectionStringResolver.Resolve(
                dbSetting.connectionString,
                HostManager.AppInfo);
            var locationsDbContextFactory = new LocationsDbContextFactory(
                configureDbContext: o => o.UseSqlite(sqliteConnectionString)
                                            .UseZalnoRenInternalIdGeneration());

            // The same factory instance is registered here and below, so runtime and generic
            // consumers share one configured factory.
            builder.RegisterInstance(locationsDbContextFactory)
                   .As<IRuntimeDbContextFactory>()
                   .SingleInstance();

            builder.RegisterInstance(locationsDbContextFactory)
                   .As<IGenericDbContextFactory<LocationsDbContext>>()
                   .SingleInstance();
        }
    }
}
