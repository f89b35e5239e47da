/*
 * Wires the PostgreSQL build of the adjustments database into Autofac. Load always registers the
 * migration service, but adds the runtime context factory only when the host runs on Npgsql,
 * reading the current database's connection string once at load. The design-time factory and the
 * typed context serve the EF Core tools, and the migration service opens contexts from whatever
 * connection string it is given.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore.PostgreSql;

/// <summary>
/// Registers the PostgreSQL migration service and, when Npgsql is the current provider, the
/// runtime AdjustmentsDbContext factory.
/// </summary>
public class AdjustmentEntityFrameworkCorePostgreSqlModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // Registered on every provider; each migration service reports its own ProviderName.
        builder.RegisterType<PostgreSqlAdjustmentsMigrationService>().As<IMigrationService>().InstancePerDependency();

        if (HostManager.CurrentProviderName == "Npgsql")
        {
            var connectionString = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString;
            // Of the provider modules, only this factory adds the DateTime save interceptor.
            var factory = new AdjustmentsDbContextFactory(o => o.UseNpgsql(connectionString).AddInterceptors(PostgreSqlDateTimeSaveChangesInterceptor.Instance));
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            // One factory instance backs both services, so both hand out contexts with the same
            // options.
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<AdjustmentsDbContext>>().SingleInstance();
        }
    }
}

public class PostgreSqlAdjustmentsDbContext(DbContextOptions<PostgreSqlAdjustmentsDbContext> options) : AdjustmentsDbContext(options);

/// <summary>
/// Design-time factory for the EF Core tools; the connection comes from ZALNOREN_CONNECTIONSTRING.
/// </summary>
public class PostgreSqlAdjustmentsDbContextFactory : IDesignTimeDbContextFactory<PostgreSqlAdjustmentsDbContext>
{
    /// <summary>
    /// An unset or empty ZALNOREN_CONNECTIONSTRING falls back to a fixed local connection string.
    /// </summary>
    public PostgreSqlAdjustmentsDbContext CreateDbContext(string[] args) => new(new DbContextOptionsBuilder<PostgreSqlAdjustmentsDbContext>()
        .UseNpgsql(Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING") is { Length: > 0 } cs ? cs : "Host=localhost;Port=5432;Database=mirposlite_dev;Username=postgres;Password=postgres").Options);
}

public class PostgreSqlAdjustmentsMigrationService : DbContextMigrationService
{
    public override string ProviderName => "Npgsql";

    protected override DbContext CreateContext(string connectionString) => new PostgreSqlAdjustmentsDbContext(
        new DbContextOptionsBuilder<PostgreSqlAdjustmentsDbContext>().UseNpgsql(connectionString).Options);
}
