/*
 * Connects the installment data layer to SQLite through Autofac. Load always registers the SQLite
 * migration service, and it builds the runtime factory only when the current provider is Sqlite.
 * Both runtime and migration contexts pass the configured connection string through
 * SqliteConnectionStringResolver with the app info first. Only runtime contexts add InternalId
 * generation, which matters because the SQLite schema gives InternalId no autoincrement.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore.Sqlite;

/// <summary>
/// Registers the SQLite migration service and, when SQLite is the current provider, the runtime
/// InstallmentsDbContext factory.
/// </summary>
public class InstallmentEntityFrameworkCoreSqliteModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // Registered whichever provider is current; ProviderName identifies it as the SQLite
        // service.
        builder.RegisterType<SqliteInstallmentsMigrationService>().As<IMigrationService>().InstancePerDependency();

        if (HostManager.CurrentProviderName == "Sqlite")
        {
            // The configured string is resolved against HostManager.AppInfo before use, once, at
            // container build.
            var connectionString = SqliteConnectionStringResolver.Resolve(
                HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString, HostManager.AppInfo);
            // Internal id generation is added to runtime contexts only. The migration context
            // below is built without it, and it does not need it for creating tables.
            var factory = new InstallmentsDbContextFactory(o => o.UseSqlite(connectionString).UseZalnoRenInternalIdGeneration());
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<InstallmentsDbContext>>().SingleInstance();
        }
    }
}

public class SqliteInstallmentsDbContext(DbContextOptions<SqliteInstallmentsDbContext> options) : InstallmentsDbContext(options);

/// <summary>
/// Design-time factory for the EF Core tools; the connection comes from ZALNOREN_CONNECTIONSTRING.
/// </summary>
public class SqliteInstallmentsDbContextFactory : IDesignTimeDbContextFactory<SqliteInstallmentsDbContext>
{
    /// <summary>
    /// Uses the environment variable as given when it is non-empty, otherwise a local database
    /// file; the resolver is not applied here, and args are ignored.
    /// </summary>
    public SqliteInstallmentsDbContext CreateDbContext(string[] args) => new(new DbContextOptionsBuilder<SqliteInstallmentsDbContext>()
        .UseSqlite(Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING") is { Length: > 0 } cs ? cs : "Data Source=MIRPOSLITE_DEV.db").Options);
}

public class SqliteInstallmentsMigrationService : DbContextMigrationService
{
    public override string ProviderName => "Sqlite";

    /// <summary>
    /// Resolves the connection string the same way the runtime does, but takes IAppInfo from the
    /// service provider rather than HostManager.AppInfo.
    /// </summary>
    protected override DbContext CreateContext(string connectionString) => new SqliteInstallmentsDbContext(
        new DbContextOptionsBuilder<SqliteInstallmentsDbContext>()
            .UseSqlite(SqliteConnectionStringResolver.Resolve(connectionString, HostManager.GetRequiredService<IAppInfo>())).Options);
}
