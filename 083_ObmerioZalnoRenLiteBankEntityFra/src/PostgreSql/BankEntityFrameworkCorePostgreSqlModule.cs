/*
 * Wires the bank data context into an Autofac container for PostgreSQL. Load registers a migration
 * service whatever the provider; that service builds its own context from the connection string
 * passed to InitAsync. Only when the host's current provider is Npgsql does Load also register one
 * shared runtime factory built from the current database's setting. The design-time factory serves
 * the EF Core tools from an environment variable and does not go through the container.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.PostgreSql;

/// <summary>
/// Registers the PostgreSQL migration service and, when Npgsql is the current provider, the
/// runtime BanksDbContext factory.
/// </summary>
public class BankEntityFrameworkCorePostgreSqlModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // Registered whatever the provider, so ProviderName is what tells this service apart from
        // other migration services; each resolve gets a new instance that holds its own context.
        builder.RegisterType<PostgreSqlBanksMigrationService>().As<IMigrationService>().InstancePerDependency();

        // Exact, case-sensitive match; any other provider name skips the runtime registration
        // entirely.
        if (HostManager.CurrentProviderName == "Npgsql")
        {
            var connectionString = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString;
            // Every context the factory builds uses this connection string and the shared
            // PostgreSQL DateTime interceptor.
            var factory = new BanksDbContextFactory(o => o.UseNpgsql(connectionString).AddInterceptors(PostgreSqlDateTimeSaveChangesInterceptor.Instance));
            // The same factory object goes under both interfaces, so either one resolves to this
            // single instance.
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<BanksDbContext>>().SingleInstance();
        }
    }
}

/// <summary>
/// A distinct context type over the BanksDbContext model, used by the design-time factory and the
/// migration service.
/// </summary>
public class PostgreSqlBanksDbContext(DbContextOptions<PostgreSqlBanksDbContext> options) : BanksDbContext(options);

/// <summary>
/// Design-time factory for the EF Core tools; the connection comes from ZALNOREN_CONNECTIONSTRING.
/// </summary>
public class PostgreSqlBanksDbContextFactory : IDesignTimeDbContextFactory<PostgreSqlBanksDbContext>
{
    /// <summary>
    /// An unset or empty variable falls back to the built-in local development connection.
    /// </summary>
    public PostgreSqlBanksDbContext CreateDbContext(string[] args) => new(new DbContextOptionsBuilder<PostgreSqlBanksDbContext>()
        .UseNpgsql(Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING") is { Length: > 0 } cs ? cs : "Host=localhost;Port=5432;Database=mirposlite_dev;Username=postgres;Password=postgres").Options);
}

public class PostgreSqlBanksMigrationService : DbContextMigrationService
{
    public override string ProviderName => "Npgsql";

    /// <summary>
    /// Builds a plain Npgsql context, without the DateTime interceptor that the runtime factory
    /// adds.
    /// </summary>
    protected override DbContext CreateContext(string connectionString) => new PostgreSqlBanksDbContext(
        new DbContextOptionsBuilder<PostgreSqlBanksDbContext>().UseNpgsql(connectionString).Options);
}
