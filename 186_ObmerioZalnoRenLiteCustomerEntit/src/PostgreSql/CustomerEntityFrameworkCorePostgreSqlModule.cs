/*
 * Connects the customer data layer to PostgreSQL in Autofac. Load always registers the migration
 * service, but builds the runtime context factory only when the host's current provider is Npgsql,
 * so only the matching provider module supplies it. That factory is created once from the current
 * database's connection string and registered as a single instance under two interfaces. The
 * design-time factory and the migration service each build a PostgreSqlCustomersDbContext directly
 * from a connection string instead.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.PostgreSql;

/// <summary>
/// Registers the PostgreSQL migration service and, when Npgsql is the current provider, the
/// runtime CustomersDbContext factory.
/// </summary>
public class CustomerEntityFrameworkCorePostgreSqlModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<PostgreSqlCustomersMigrationService>().As<IMigrationService>().InstancePerDependency();

        // Ordinal string comparison: the provider name must be exactly "Npgsql", the same string
        // as ProviderName below.
        if (HostManager.CurrentProviderName == "Npgsql")
        {
            var connectionString = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString;
            // The DateTime interceptor is added to every context this factory creates; contexts
            // built by the migration service do not get it.
            var factory = new CustomersDbContextFactory(o => o.UseNpgsql(connectionString).AddInterceptors(PostgreSqlDateTimeSaveChangesInterceptor.Instance));
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            // Both registrations hand out the same factory object.
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<CustomersDbContext>>().SingleInstance();
        }
    }
}

public class PostgreSqlCustomersDbContext(DbContextOptions<PostgreSqlCustomersDbContext> options) : CustomersDbContext(options);

/// <summary>
/// Design-time factory for the EF Core tools; the connection comes from ZALNOREN_CONNECTIONSTRING.
/// </summary>
public class PostgreSqlCustomersDbContextFactory : IDesignTimeDbContextFactory<PostgreSqlCustomersDbContext>
{
    /// <summary>
    /// If the variable is unset or empty, a fixed local server is used instead.
    /// </summary>
    public PostgreSqlCustomersDbContext CreateDbContext(string[] args) => new(new DbContextOptionsBuilder<PostgreSqlCustomersDbContext>()
        .UseNpgsql(Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING") is { Length: > 0 } cs ? cs : "Host=localhost;Port=5432;Database=mirposlite_dev;Username=postgres;Password=postgres").Options);
}

public class PostgreSqlCustomersMigrationService : DbContextMigrationService
{
    public override string ProviderName => "Npgsql";

    protected override DbContext CreateContext(string connectionString) => new PostgreSqlCustomersDbContext(
        new DbContextOptionsBuilder<PostgreSqlCustomersDbContext>().UseNpgsql(connectionString).Options);
}
