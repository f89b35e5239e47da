/*
 * Connects the installment data layer to PostgreSQL through Autofac. Load always registers the
 * PostgreSQL migration service, but it builds the runtime context factory only when the host's
 * current provider is Npgsql. In that case it reads the connection string once, at container
 * build. A derived context type gives this provider its own context, with a design-time factory
 * for EF Core tools.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore.PostgreSql;

/// <summary>
/// Registers the PostgreSQL migration service and, when Npgsql is the current provider, the
/// runtime InstallmentsDbContext factory.
/// </summary>
public class InstallmentEntityFrameworkCorePostgreSqlModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // Registered whatever the current provider is. Each provider module adds its own service,
        // told apart by ProviderName.
        builder.RegisterType<PostgreSqlInstallmentsMigrationService>().As<IMigrationService>().InstancePerDependency();

        if (HostManager.CurrentProviderName == "Npgsql")
        {
            var connectionString = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString;
            // The DateTime interceptor is attached to runtime contexts only; contexts built by
            // CreateContext below are made without it.
            var factory = new InstallmentsDbContextFactory(o => o.UseNpgsql(connectionString).AddInterceptors(PostgreSqlDateTimeSaveChangesInterceptor.Instance));
            // The same factory instance is exposed under both interfaces, so both resolve to one
            // options setup.
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<InstallmentsDbContext>>().SingleInstance();
        }
    }
}

public class PostgreSqlInstallmentsDbContext(DbContextOptions<PostgreSqlInstallmentsDbContext> options) : InstallmentsDbContext(options);

/// <summary>
/// Design-time factory for the EF Core tools; the connection comes from ZALNOREN_CONNECTIONSTRING.
/// </summary>
public class PostgreSqlInstallmentsDbContextFactory : IDesignTimeDbContextFactory<PostgreSqlInstallmentsDbContext>
{
    /// <summary>
    /// A null or empty variable falls back to a built-in local development connection string; args
    /// are ignored.
    /// </summary>
    public PostgreSqlInstallmentsDbContext CreateDbContext(string[] args) => new(new DbContextOptionsBuilder<PostgreSqlInstallmentsDbContext>()
        .UseNpgsql(Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING") is { Length: > 0 } cs ? cs : "Host=localhost;Port=5432;Database=mirposlite_dev;Username=postgres;Password=postgres").Options);
}

public class PostgreSqlInstallmentsMigrationService : DbContextMigrationService
{
    public override string ProviderName => "Npgsql";

    protected override DbContext CreateContext(string connectionString) => new PostgreSqlInstallmentsDbContext(
        new DbContextOptionsBuilder<PostgreSqlInstallmentsDbContext>().UseNpgsql(connectionString).Options);
}
