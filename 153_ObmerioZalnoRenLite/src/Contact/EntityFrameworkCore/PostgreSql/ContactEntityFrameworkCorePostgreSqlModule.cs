/*
 * Wires the PostgreSQL side of the contact store into Autofac. The migration service is registered
 * whatever the provider, while the runtime context factory is registered only when the host
 * reports Npgsql as the current provider. The runtime factory and the migration service each build
 * their own options from a connection string, so both reach the same database only while they are
 * given the same setting. The design-time factory lets the EF Core tools build a context without
 * the host.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore.PostgreSql;

/// <summary>
/// Registers the PostgreSQL migration service and, when Npgsql is the current provider, the
/// runtime ContactsDbContext factory.
/// </summary>
public class ContactEntityFrameworkCorePostgreSqlModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // A new migration service is created on each resolve.
        builder.RegisterType<PostgreSqlContactsMigrationService>().As<IMigrationService>().InstancePerDependency();

        // The comparison is exact and case-sensitive, so any other spelling leaves no runtime
        // factory registered here.
        if (HostManager.CurrentProviderName == "Npgsql")
        {
            var connectionString = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString;
            // Contexts from this factory get the shared date-time save interceptor; the migration
            // service's contexts do not add it.
            var factory = new ContactsDbContextFactory(o => o.UseNpgsql(connectionString).AddInterceptors(PostgreSqlDateTimeSaveChangesInterceptor.Instance));
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            // One instance under both services, so either lookup returns the same factory.
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<ContactsDbContext>>().SingleInstance();
        }
    }
}

public class PostgreSqlContactsDbContext(DbContextOptions<PostgreSqlContactsDbContext> options) : ContactsDbContext(options);

/// <summary>
/// Design-time factory for the EF Core tools; the connection comes from ZALNOREN_CONNECTIONSTRING.
/// </summary>
public class PostgreSqlContactsDbContextFactory : IDesignTimeDbContextFactory<PostgreSqlContactsDbContext>
{
    /// <summary>
    /// An empty variable counts as unset and falls back to a local development connection.
    /// </summary>
    public PostgreSqlContactsDbContext CreateDbContext(string[] args) => new(new DbContextOptionsBuilder<PostgreSqlContactsDbContext>()
        .UseNpgsql(Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING") is { Length: > 0 } cs ? cs : "Host=localhost;Port=5432;Database=mirposlite_dev;Username=postgres;Password=postgres").Options);
}

public class PostgreSqlContactsMigrationService : DbContextMigrationService
{
    public override string ProviderName => "Npgsql";

    protected override DbContext CreateContext(string connectionString) => new PostgreSqlContactsDbContext(
        new DbContextOptionsBuilder<PostgreSqlContactsDbContext>().UseNpgsql(connectionString).Options);
}
