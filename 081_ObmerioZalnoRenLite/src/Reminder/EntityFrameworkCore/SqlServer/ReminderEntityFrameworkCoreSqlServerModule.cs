/*
 * Wires the SQL Server reminders store into Autofac. The migration service is registered in every
 * case. The runtime context factory is built from the current database's connection string, and it
 * is registered only when the provider is "MsSql". A design-time factory serves the EF Core tools.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore.SqlServer;

/// <summary>
/// Registers the SQL Server migration service and, when MsSql is the current provider, the runtime
/// RemindersDbContext factory.
/// </summary>
public class ReminderEntityFrameworkCoreSqlServerModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // A new migration service is made on every resolve; it reports "MsSql" as its provider,
        // the same string tested below.
        builder.RegisterType<SqlServerRemindersMigrationService>().As<IMigrationService>().InstancePerDependency();

        if (HostManager.CurrentProviderName == "MsSql")
        {
            var connectionString = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString;
            var factory = new RemindersDbContextFactory(o => o.UseSqlServer(connectionString));
            // Both registrations share one factory instance, so either service type yields the
            // same object.
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<RemindersDbContext>>().SingleInstance();
        }
    }
}

public class SqlServerRemindersDbContext(DbContextOptions<SqlServerRemindersDbContext> options) : RemindersDbContext(options);

/// <summary>
/// Design-time factory for the EF Core tools; the connection comes from ZALNOREN_CONNECTIONSTRING.
/// </summary>
public class SqlServerRemindersDbContextFactory : IDesignTimeDbContextFactory<SqlServerRemindersDbContext>
{
    /// <summary>
    /// An unset or empty ZALNOREN_CONNECTIONSTRING falls back to a built-in local development
    /// connection.
    /// </summary>
    public SqlServerRemindersDbContext CreateDbContext(string[] args) => new(new DbContextOptionsBuilder<SqlServerRemindersDbContext>()
        .UseSqlServer(Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING") is { Length: > 0 } cs ? cs : "Server=(localdb)\\MSSQLLocalDB;Database=MIRPOSLITE_DEV;Trusted_Connection=True;TrustServerCertificate=True").Options);
}

public class SqlServerRemindersMigrationService : DbContextMigrationService
{
    public override string ProviderName => "MsSql";

    /// <summary>
    /// Builds a fresh context from the connection string passed in, not from HostManager's
    /// settings.
    /// </summary>
    protected override DbContext CreateContext(string connectionString) => new SqlServerRemindersDbContext(
        new DbContextOptionsBuilder<SqlServerRemindersDbContext>().UseSqlServer(connectionString).Options);
}
