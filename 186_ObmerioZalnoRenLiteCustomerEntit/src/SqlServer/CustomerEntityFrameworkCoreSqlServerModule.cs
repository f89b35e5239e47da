/*
 * Connects the customer data layer to SQL Server in Autofac. The migration service is always
 * registered, but the runtime factory is registered only when the current provider is MsSql. That
 * factory is built once from the current database's connection string and shared as a single
 * instance under both factory interfaces. Unlike the PostgreSQL setup, no save interceptor is
 * added. The design-time factory and the migration service build a SqlServerCustomersDbContext
 * straight from a connection string.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.SqlServer;

/// <summary>
/// Registers the SQL Server migration service and, when MsSql is the current provider, the runtime
/// CustomersDbContext factory.
/// </summary>
public class CustomerEntityFrameworkCoreSqlServerModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // InstancePerDependency: every resolve gets a new migration service.
        builder.RegisterType<SqlServerCustomersMigrationService>().As<IMigrationService>().InstancePerDependency();

        // Exact, case-sensitive match with "MsSql", the same string as ProviderName below.
        if (HostManager.CurrentProviderName == "MsSql")
        {
            var connectionString = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString;
            var factory = new CustomersDbContextFactory(o => o.UseSqlServer(connectionString));
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<CustomersDbContext>>().SingleInstance();
        }
    }
}

public class SqlServerCustomersDbContext(DbContextOptions<SqlServerCustomersDbContext> options) : CustomersDbContext(options);

/// <summary>
/// Design-time factory for the EF Core tools; the connection comes from ZALNOREN_CONNECTIONSTRING.
/// </summary>
public class SqlServerCustomersDbContextFactory : IDesignTimeDbContextFactory<SqlServerCustomersDbContext>
{
    /// <summary>
    /// If ZALNOREN_CONNECTIONSTRING is null or empty, a LocalDB instance with Windows
    /// authentication is used instead.
    /// </summary>
    public SqlServerCustomersDbContext CreateDbContext(string[] args) => new(new DbContextOptionsBuilder<SqlServerCustomersDbContext>()
        .UseSqlServer(Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING") is { Length: > 0 } cs ? cs : "Server=(localdb)\\MSSQLLocalDB;Database=MIRPOSLITE_DEV;Trusted_Connection=True;TrustServerCertificate=True").Options);
}

public class SqlServerCustomersMigrationService : DbContextMigrationService
{
    public override string ProviderName => "MsSql";

    protected override DbContext CreateContext(string connectionString) => new SqlServerCustomersDbContext(
        new DbContextOptionsBuilder<SqlServerCustomersDbContext>().UseSqlServer(connectionString).Options);
}
