/*
 * Wires the PostgreSQL stock data layer into Autofac. The Npgsql migration service is always
 * registered. The runtime StocksDbContext factory is registered only when the host's current
 * provider is Npgsql, built from that database's connection string with
 * PostgreSqlDateTimeSaveChangesInterceptor added. A separate design-time factory serves the EF
 * Core tools, and the migration service builds a context for whatever connection string it is
 * given.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.PostgreSql;

/// <summary>
/// Registers the PostgreSQL migration service and, when Npgsql is the current provider, the
/// runtime StocksDbContext factory.
/// </summary>
public class StockEntityFrameworkCorePostgreSqlModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<PostgreSqlStocksMigrationService>().As<IMigrationService>().InstancePerDependency();

        // An ordinal comparison, so any other spelling or case of the provider name skips the
        // factory.
        if (HostManager.CurrentProviderName == "Npgsql")
        {
            var connectionString = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString;
            // The connection string is read once, when the module loads.
            var factory = new StocksDbContextFactory(o => o.UseNpgsql(connectionString).AddInterceptors(PostgreSqlDateTimeSaveChangesInterceptor.Instance));
            // One instance is registered under both interfaces, so either one resolves to the same
            // factory.
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<StocksDbContext>>().SingleInstance();
        }
    }
}

public class PostgreSqlStocksDbContext(DbContextOptions<PostgreSqlStocksDbContext> options) : StocksDbContext(options);

/// <summary>
/// Design-time factory for the EF Core tools; the connection comes from ZALNOREN_CONNECTIONSTRING.
/// </summary>
public class PostgreSqlStocksDbContextFactory : IDesignTimeDbContextFactory<PostgreSqlStocksDbContext>
{
    /// <summary>
    /// An unset or empty ZALNOREN_CONNECTIONSTRING falls back to the local development connection.
    /// </summary>
    public PostgreSqlStocksDbContext CreateDbContext(string[] args) => new(new DbContextOptionsBuilder<PostgreSqlStocksDbContext>()
        .UseNpgsql(Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING") is { Length: > 0 } cs ? cs : "Host=localhost;Port=5432;Database=mirposlite_dev;Username=postgres;Password=postgres").Options);
}

public class PostgreSqlStocksMigrationService : DbContextMigrationService
{
    public override string ProviderName => "Npgsql";

    protected override DbContext CreateContext(string connectionString) => new PostgreSqlStocksDbContext(
        new DbContextOptionsBuilder<PostgreSqlStocksDbContext>().UseNpgsql(connectionString).Options);
}
