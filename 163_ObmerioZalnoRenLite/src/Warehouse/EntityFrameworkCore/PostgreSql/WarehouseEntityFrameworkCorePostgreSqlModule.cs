/*
 * Wires the Warehouse data store for PostgreSQL into the Autofac container, and gives the EF Core
 * tools and the migration runner their own PostgreSQL-typed context. The migration service is
 * registered on every load. The runtime context factory is built only when the host's current
 * provider is "Npgsql", using the connection string of the current database. One factory instance
 * serves both the runtime and the generic context factory interfaces, so either interface resolves
 * to the same object.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Warehouse.EntityFrameworkCore.PostgreSql;

/// <summary>
/// Registers the PostgreSQL migration service and, when Npgsql is the current provider, the
/// runtime WarehousesDbContext factory.
/// </summary>
public class WarehouseEntityFrameworkCorePostgreSqlModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<PostgreSqlWarehousesMigrationService>().As<IMigrationService>().InstancePerDependency();

        if (HostManager.CurrentProviderName == "Npgsql")
        {
            var connectionString = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString;
            // The interceptor is attached only to runtime contexts; the design-time and migration
            // contexts below are built without it.
            var factory = new WarehousesDbContextFactory(o => o.UseNpgsql(connectionString).AddInterceptors(PostgreSqlDateTimeSaveChangesInterceptor.Instance));
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<WarehousesDbContext>>().SingleInstance();
        }
    }
}

public class PostgreSqlWarehousesDbContext(DbContextOptions<PostgreSqlWarehousesDbContext> options) : WarehousesDbContext(options);

/// <summary>
/// Design-time factory for the EF Core tools; the connection comes from ZALNOREN_CONNECTIONSTRING.
/// </summary>
public class PostgreSqlWarehousesDbContextFactory : IDesignTimeDbContextFactory<PostgreSqlWarehousesDbContext>
{
    /// <summary>
    /// An unset or empty ZALNOREN_CONNECTIONSTRING falls back to the local default connection.
    /// </summary>
    public PostgreSqlWarehousesDbContext CreateDbContext(string[] args) => new(new DbContextOptionsBuilder<PostgreSqlWarehousesDbContext>()
        .UseNpgsql(Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING") is { Length: > 0 } cs ? cs : "Host=localhost;Port=5432;Database=mirposlite_dev;Username=postgres;Password=postgres").Options);
}

public class PostgreSqlWarehousesMigrationService : DbContextMigrationService
{
    public override string ProviderName => "Npgsql";

    protected override DbContext CreateContext(string connectionString) => new PostgreSqlWarehousesDbContext(
        new DbContextOptionsBuilder<PostgreSqlWarehousesDbContext>().UseNpgsql(connectionString).Options);
}
