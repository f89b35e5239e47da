/*
 * Wires the SQL Server build of the adjustments database into Autofac. Load always registers the
 * migration service, and adds the runtime context factory only when the host's provider is MsSql,
 * using the current database's connection string read once at load. Unlike the PostgreSQL module,
 * it adds no save interceptor. The typed context and the design-time factory serve the EF Core
 * tools.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore.SqlServer;

/// <summary>
/// Registers the SQL Server migration service and, when MsSql is the current provider, the runtime
/// AdjustmentsDbContext factory.
/// </summary>
public class AdjustmentEntityFrameworkCoreSqlServerModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // Registered whatever the provider; ProviderName tells the migration services apart.
        builder.RegisterType<SqlServerAdjustmentsMigrationService>().As<IMigrationService>().InstancePerDependency();

        if (HostManager.CurrentProviderName == "MsSql")
        {
            var connectionString = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString;
            var factory = new AdjustmentsDbContextFactory(o => o.UseSqlServer(connectionString));
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            // The same factory instance answers both service types.
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<AdjustmentsDbContext>>().SingleInstance();
        }
    }
}

public class SqlServerAdjustmentsDbContext(DbContextOptions<SqlServerAdjustmentsDbContext> options) : AdjustmentsDbContext(options);

/// <summary>
/// Design-time factory for the EF Core tools; the connection comes from ZALNOREN_CONNECTIONSTRING.
/// </summary>
public class SqlServerAdjustmentsDbContextFactory : IDesignTimeDbContextFactory<SqlServerAdjustmentsDbContext>
{
    /// <summary>
    /// An unset or empty ZALNOREN_CONNECTIONSTRING falls back to a LocalDB database with Windows
    /// authentication.
    /// </summary>
    public SqlServerAdjustmentsDbContext CreateDbContext(string[] args) => new(new DbContextOptionsBuilder<SqlServerAdjustmentsDbContext>()
        .UseSqlServer(Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING") is { Length: > 0 } cs ? cs : "Server=(localdb)\\MSSQLLocalDB;Database=MIRPOSLITE_DEV;Trusted_Connection=True;TrustServerCertificate=True").Options);
}

public class SqlServerAdjustmentsMigrationService : DbContextMigrationService
{
    public override string ProviderName => "MsSql";

    /// <summary>
    /// Builds its context from the connection string passed in, not from the host's current
    /// database.
    /// </summary>
    protected override DbContext CreateContext(string connectionString) => new SqlServerAdjustmentsDbContext(
        new DbContextOptionsBuilder<SqlServerAdjustmentsDbContext>().UseSqlServer(connectionString).Options);
}
