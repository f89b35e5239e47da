/*
 * Connects the installment data layer to SQL Server through Autofac. Load always registers the SQL
 * Server migration service and creates the runtime context factory only when the host's current
 * provider is MsSql. The connection string is read once, when the container is built. A derived
 * context type and its design-time factory give EF Core tools a SQL Server context of their own.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore.SqlServer;

/// <summary>
/// Registers the SQL Server migration service and, when MsSql is the current provider, the runtime
/// InstallmentsDbContext factory.
/// </summary>
public class InstallmentEntityFrameworkCoreSqlServerModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // Registered under every provider; ProviderName marks which database this service handles.
        builder.RegisterType<SqlServerInstallmentsMigrationService>().As<IMigrationService>().InstancePerDependency();

        if (HostManager.CurrentProviderName == "MsSql")
        {
            var connectionString = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString;
            // Unlike the PostgreSQL module, runtime contexts here get only the provider and
            // connection string, with no interceptor.
            var factory = new InstallmentsDbContextFactory(o => o.UseSqlServer(connectionString));
            // One factory instance backs both interface registrations.
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<InstallmentsDbContext>>().SingleInstance();
        }
    }
}

public class SqlServerInstallmentsDbContext(DbContextOptions<SqlServerInstallmentsDbContext> options) : InstallmentsDbContext(options);

/// <summary>
/// Design-time factory for the EF Core tools; the connection comes from ZALNOREN_CONNECTIONSTRING.
/// </summary>
public class SqlServerInstallmentsDbContextFactory : IDesignTimeDbContextFactory<SqlServerInstallmentsDbContext>
{
    /// <summary>
    /// Uses the variable when it is non-empty, otherwise a built-in local development connection
    /// string; args are not read.
    /// </summary>
    public SqlServerInstallmentsDbContext CreateDbContext(string[] args) => new(new DbContextOptionsBuilder<SqlServerInstallmentsDbContext>()
        .UseSqlServer(Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING") is { Length: > 0 } cs ? cs : "Server=(localdb)\\MSSQLLocalDB;Database=MIRPOSLITE_DEV;Trusted_Connection=True;TrustServerCertificate=True").Options);
}

public class SqlServerInstallmentsMigrationService : DbContextMigrationService
{
    public override string ProviderName => "MsSql";

    protected override DbContext CreateContext(string connectionString) => new SqlServerInstallmentsDbContext(
        new DbContextOptionsBuilder<SqlServerInstallmentsDbContext>().UseSqlServer(connectionString).Options);
}
