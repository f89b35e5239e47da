/*
 * Wires the bank data context into an Autofac container for SQL Server. Load registers a migration
 * service whatever the provider, and registers one shared runtime factory only when the host's
 * current provider is MsSql. The migration service creates its context from the connection string
 * passed to InitAsync. The design-time factory reads an environment variable for the EF Core
 * tools.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.SqlServer;

/// <summary>
/// Registers the SQL Server migration service and, when MsSql is the current provider, the runtime
/// BanksDbContext factory.
/// </summary>
public class BankEntityFrameworkCoreSqlServerModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // Registered whatever the provider, so ProviderName is what tells this service apart from
        // other migration services.
        builder.RegisterType<SqlServerBanksMigrationService>().As<IMigrationService>().InstancePerDependency();

        // Exact, case-sensitive match; any other name leaves the runtime factory unregistered.
        if (HostManager.CurrentProviderName == "MsSql")
        {
            var connectionString = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString;
            // Unlike the PostgreSQL module, this factory adds no interceptor; it only sets the
            // connection string.
            var factory = new BanksDbContextFactory(o => o.UseSqlServer(connectionString));
            // One factory instance answers both interfaces.
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<BanksDbContext>>().SingleInstance();
        }
    }
}

/// <summary>
/// A distinct context type over the BanksDbContext model, used by the design-time factory and the
/// migration service.
/// </summary>
public class SqlServerBanksDbContext(DbContextOptions<SqlServerBanksDbContext> options) : BanksDbContext(options);

/// <summary>
/// Design-time factory for the EF Core tools; the connection comes from ZALNOREN_CONNECTIONSTRING.
/// </summary>
public class SqlServerBanksDbContextFactory : IDesignTimeDbContextFactory<SqlServerBanksDbContext>
{
    /// <summary>
    /// An unset or empty variable falls back to a LocalDB development database using Windows
    /// authentication.
    /// </summary>
    public SqlServerBanksDbContext CreateDbContext(string[] args) => new(new DbContextOptionsBuilder<SqlServerBanksDbContext>()
        .UseSqlServer(Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING") is { Length: > 0 } cs ? cs : "Server=(localdb)\\MSSQLLocalDB;Database=MIRPOSLITE_DEV;Trusted_Connection=True;TrustServerCertificate=True").Options);
}

public class SqlServerBanksMigrationService : DbContextMigrationService
{
    public override string ProviderName => "MsSql";

    /// <summary>
    /// The connection string comes straight from InitAsync, without further resolution.
    /// </summary>
    protected override DbContext CreateContext(string connectionString) => new SqlServerBanksDbContext(
        new DbContextOptionsBuilder<SqlServerBanksDbContext>().UseSqlServer(connectionString).Options);
}
