/*
 * Wires the Warehouse data store for SQL Server into the Autofac container, with a SQL
 * Server-typed context for the EF Core tools and the migration runner. The migration service is
 * registered on every load. The runtime factory is created only when the host's current provider
 * is "MsSql", and it reads that database's connection string once, at load time.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Warehouse.EntityFrameworkCore.SqlServer;

/// <summary>
/// Registers the SQL Server migration service and, when MsSql is the current provider, the runtime
/// WarehousesDbContext factory.
/// </summary>
public class WarehouseEntityFrameworkCoreSqlServerModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<SqlServerWarehousesMigrationService>().As<IMigrationService>().InstancePerDependency();

        if (HostManager.CurrentProviderName == "MsSql")
        {
            // The string is captured by the options lambda here, so the factory keeps this value
            // even if the host setting changes later.
            var connectionString = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString;
            var factory = new WarehousesDbContextFactory(o => o.UseSqlServer(connectionString));
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            // Both registrations hand out the same factory object, so runtime and generic
            // consumers share one instance.
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<WarehousesDbContext>>().SingleInstance();
        }
    }
}

public class SqlServerWarehousesDbContext(DbContextOptions<SqlServerWarehousesDbContext> options) : WarehousesDbContext(options);

/// <summary>
/// Design-time factory for the EF Core tools; the connection comes from ZALNOREN_CONNECTIONSTRING.
/// </summary>
public class SqlServerWarehousesDbContextFactory : IDesignTimeDbContextFactory<SqlServerWarehousesDbContext>
{
    public SqlServerWarehousesDbContext CreateDbContext(string[] args) => new(new DbContextOptionsBuilder<SqlServerWarehousesDbContext>()
        .UseSqlServer(Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING") is { Length: > 0 } cs ? cs : "Server=(localdb)\\MSSQLLocalDB;Database=MIRPOSLITE_DEV;Trusted_Connection=True;TrustServerCertificate=True").Options);
}

public class SqlServerWarehousesMigrationService : DbContextMigrationService
{
    public override string ProviderName => "MsSql";

    /// <summary>
    /// Migrations use the connection string passed in, not the host setting that Load reads.
    /// </summary>
    protected override DbContext CreateContext(string connectionString) => new SqlServerWarehousesDbContext(
        new DbContextOptionsBuilder<SqlServerWarehousesDbContext>().UseSqlServer(connectionString).Options);
}
