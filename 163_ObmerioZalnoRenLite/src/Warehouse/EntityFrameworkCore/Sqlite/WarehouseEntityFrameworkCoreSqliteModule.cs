using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.Warehouse.EntityFrameworkCore.Sqlite;

/// <summary>
/// Registers the SQLite migration service and, when SQLite is the current provider, the runtime
/// WarehousesDbContext factory.
/// </summary>
public class WarehouseEntityFrameworkCoreSqliteModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<SqliteWarehousesMigrationService>().As<IMigrationService>().InstancePerDependency();

        if (HostManager.CurrentProviderName == "Sqlite")
        {
            var connectionString = SqliteConnectionStringResolver.Resolve(
                HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString, HostManager.AppInfo);
            var factory = new WarehousesDbContextFactory(o => o.UseSqlite(connectionString).UseZalnoRenInternalIdGeneration());
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<WarehousesDbContext>>().SingleInstance();
        }
    }
}

/// <summary>
/// Typed options keep the SQLite migrations apart from the other providers'.
/// </summary>
public class SqliteWarehousesDbContext(DbContextOptions<SqliteWarehousesDbContext> options) : WarehousesDbContext(options);

/// <summary>
/// Design-time factory for the EF Core tools; the connection comes from ZALNOREN_CONNECTIONSTRING.
/// </summary>
public class SqliteWarehousesDbContextFactory : IDesignTimeDbContextFactory<SqliteWarehousesDbContext>
{
    public SqliteWarehousesDbContext CreateDbContext(string[] args) => new(new DbContextOptionsBuilder<SqliteWarehousesDbContext>()
        .UseSqlite(Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING") is { Length: > 0 } cs ? cs : "Data Source=MIRPOSLITE_DEV.db").Options);
}

public class SqliteWarehousesMigrationService : DbContextMigrationService
{
    public override string ProviderName => "Sqlite";

    /// <summary>
    /// The path is resolved as the runtime factory resolves it, so both open the same file.
    /// </summary>
    protected override DbContext CreateContext(string connectionString) => new SqliteWarehousesDbContext(
        new DbContextOptionsBuilder<SqliteWarehousesDbContext>()
            .UseSqlite(SqliteConnectionStringResolver.Resolve(connectionString, HostManager.GetRequiredService<IAppInfo>())).Options);
}
