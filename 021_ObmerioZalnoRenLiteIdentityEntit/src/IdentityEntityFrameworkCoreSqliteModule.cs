using Autofac;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Config;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.Sqlite;

/// <summary>
/// Autofac module for Identity EF Core SQLite provider.
/// This module registers:
/// 1. The SQLite-specific migration service.
/// 2. When SQLite is the current provider, a runtime factory instance that supports runtime DbContext
///    creation using IGenericDbContextFactory.
/// 
/// **SQLite Specific Features:**
/// - ZalnoRen internal ID generation
/// </summary>
public class IdentityEntityFrameworkCoreSqliteModule : Module
{
    /// <inheritdoc />
    protected override void Load(ContainerBuilder builder)
    {
        // Register SQLite-specific migration service (no DbContext required for initialization)
        builder.RegisterType<SqliteIdentityMigrationService>()
            .As<IMigrationService>()
            .InstancePerDependency();

        // Only the SQLite provider gets the runtime factory; for other providers nothing here
        // supplies IRuntimeDbContextFactory or IGenericDbContextFactory<IdentityDbContext>, so
        // those must come from another module.
        if (HostManager.CurrentProviderName == "Sqlite")
        {
            // The connection string is read once while the container is built, so a change to the
            // database setting after that takes effect only once the container is rebuilt.
            DatabaseSetting dbInfo = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
            // The stored value is passed through SqliteConnectionStringResolver with the app info
            // rather than used as is, so the runtime context and the migration service open the
            // same resolved database.
            var connectionString = SqliteConnectionStringResolver.Resolve(dbInfo.connectionString, HostManager.AppInfo);

            // Register as Runtime Factory (for runtime configuration using lambda)  
            // Use IGenericDbContextFactory interface for actual resolution from Autofac container
            var runtimeFactory = new IdentityDbContextFactory(optionsBuilder => optionsBuilder
                .UseSqlite(connectionString)
                .UseZalnoRenInternalIdGeneration() // Enable ZalnoRen internal ID generation
            );

            // Register the runtime factory under both interfaces for maximum flexibility
            // IRuntimeDbContextFactory for non-generic usage
            builder.RegisterInstance(runtimeFactory)
                .As<IRuntimeDbContextFactory>()
                .SingleInstance();

            // IGenericDbContextFactory<IdentityDbContext> for generic type-safe usage
            builder.RegisterInstance(runtimeFactory)
                .As<IGenericDbContextFactory<IdentityDbContext>>()
                .SingleInstance();
        }
    }
}
