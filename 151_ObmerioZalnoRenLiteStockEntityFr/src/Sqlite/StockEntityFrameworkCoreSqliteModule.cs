using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.Sqlite;

/// <summary>
/// Registers the SQLite migration service and, when SQLite is the current provider, the runtime
/// StocksDbContext factory.
/// </summary>
public class StockEntityFrameworkCoreSqliteModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<SqliteStocksMigrationService>().As<IMigrationService>().InstancePerDependency();

        if (HostManager.CurrentProviderName == "Sqlite")
        {
            // Resolved as the migration service resolves it, so both open the same file.
            var connectionString = SqliteConnectionStringResolver.Resolve(
                HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString, HostManager.AppInfo);
            var factory = new StocksDbContextFactory(o => o.UseSqlite(connectionString).UseZalnoRenInternalIdGeneration());
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<StocksDbContext>>().SingleInstance();
        }
    }
}

/// <summary>
/// Typed options keep the SQLite migrations apart from the other providers'.
/// </summary>
public class SqliteStocksDbContext(DbContextOptions<SqliteStocksDbContext> options) : StocksDbContext(options);

/// <summary>
/// Design-time factory for the EF Core tools; the connection comes from ZALNOREN_CONNECTIONSTRING.
/// </summary>
public class SqliteStocksDbContextFactory : IDesignTimeDbContextFactory<SqliteStocksDbContext>
{
    public SqliteStocksDbContext CreateDbContext(string[] args) => new(new DbContextOptionsBuilder<SqliteStocksDbContext>()
        .UseSqlite(Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING") is { Length: > 0 } cs ? cs : "Data Source=MIRPOSLITE_DEV.db").Options);
}

public class SqliteStocksMigrationService : DbContextMigrationService
{
    public override string ProviderName => "Sqlite";

    protected override DbContext CreateContext(string connectionString) => new SqliteStocksDbContext(
        new DbContextOptionsBuilder<SqliteStocksDbContext>()
            .UseSqlite(SqliteConnectionStringResolver.Resolve(connectionString, HostManager.GetRequiredService<IAppInfo>())).Options);
}
