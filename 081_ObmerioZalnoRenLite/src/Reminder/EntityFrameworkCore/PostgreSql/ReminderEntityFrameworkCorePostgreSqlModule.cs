/*
 * Wires the PostgreSQL reminders store into Autofac. The migration service is registered in every
 * case. One runtime context factory is built from the current database's connection string, and it
 * is registered only when the host's provider is "Npgsql". A design-time factory serves the EF
 * Core tools.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore.PostgreSql;

/// <summary>
/// Registers the PostgreSQL migration service and, when Npgsql is the current provider, the
/// runtime RemindersDbContext factory.
/// </summary>
public class ReminderEntityFrameworkCorePostgreSqlModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // Each provider module adds its own IMigrationService this way; a fresh instance is made
        // on every resolve.
        builder.RegisterType<PostgreSqlRemindersMigrationService>().As<IMigrationService>().InstancePerDependency();

        // The comparison is exact and case-sensitive, so a provider named "npgsql" gets no runtime
        // factory here.
        if (HostManager.CurrentProviderName == "Npgsql")
        {
            var connectionString = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString;
            var factory = new RemindersDbContextFactory(o => o.UseNpgsql(connectionString).AddInterceptors(PostgreSqlDateTimeSaveChangesInterceptor.Instance));
            // One factory object is registered under two service types, so both resolve to the
            // same singleton.
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<RemindersDbContext>>().SingleInstance();
        }
    }
}

public class PostgreSqlRemindersDbContext(DbContextOptions<PostgreSqlRemindersDbContext> options) : RemindersDbContext(options);

/// <summary>
/// Design-time factory for the EF Core tools; the connection comes from ZALNOREN_CONNECTIONSTRING.
/// </summary>
public class PostgreSqlRemindersDbContextFactory : IDesignTimeDbContextFactory<PostgreSqlRemindersDbContext>
{
    /// <summary>
    /// The variable is used only when it is set and non-empty; otherwise a built-in local
    /// development connection is used.
    /// </summary>
    public PostgreSqlRemindersDbContext CreateDbContext(string[] args) => new(new DbContextOptionsBuilder<PostgreSqlRemindersDbContext>()
        .UseNpgsql(Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING") is { Length: > 0 } cs ? cs : "Host=localhost;Port=5432;Database=mirposlite_dev;Username=postgres;Password=postgres").Options);
}

public class PostgreSqlRemindersMigrationService : DbContextMigrationService
{
    public override string ProviderName => "Npgsql";

    protected override DbContext CreateContext(string connectionString) => new PostgreSqlRemindersDbContext(
        new DbContextOptionsBuilder<PostgreSqlRemindersDbContext>().UseNpgsql(connectionString).Options);
}
