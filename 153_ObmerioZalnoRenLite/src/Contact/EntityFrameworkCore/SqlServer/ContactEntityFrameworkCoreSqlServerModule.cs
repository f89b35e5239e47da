/*
 * Registers the SQL Server contact store with Autofac. The migration service is added under every
 * provider, so SQL Server migrations stay reachable even when another provider serves the
 * application. The runtime factory is built and registered only when the current provider is
 * MsSql, from the connection string of the current database setting. Separate typed contexts and a
 * design-time factory let the EF Core tools build SQL Server migrations without starting the host.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore.SqlServer;

/// <summary>
/// Registers the SQL Server migration service and, when MsSql is the current provider, the runtime
/// ContactsDbContext factory.
/// </summary>
public class ContactEntityFrameworkCoreSqlServerModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<SqlServerContactsMigrationService>().As<IMigrationService>().InstancePerDependency();

        // Only the exact name MsSql selects this block; any other value leaves the runtime factory
        // to another module.
        if (HostManager.CurrentProviderName == "MsSql")
        {
            var connectionString = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString;
            // Plain SQL Server options with no interceptor and no connection string rewriting.
            var factory = new ContactsDbContextFactory(o => o.UseSqlServer(connectionString));
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            // The same instance is shared by both service types, so either lookup reaches the same
            // factory.
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<ContactsDbContext>>().SingleInstance();
        }
    }
}

/// <summary>
/// A context type of its own keeps these migrations apart from the other providers'.
/// </summary>
public class SqlServerContactsDbContext(DbContextOptions<SqlServerContactsDbContext> options) : ContactsDbContext(options);

/// <summary>
/// Design-time factory for the EF Core tools; the connection comes from ZALNOREN_CONNECTIONSTRING.
/// </summary>
public class SqlServerContactsDbContextFactory : IDesignTimeDbContextFactory<SqlServerContactsDbContext>
{
    /// <summary>
    /// An empty or missing variable falls back to a local development database.
    /// </summary>
    public SqlServerContactsDbContext CreateDbContext(string[] args) => new(new DbContextOptionsBuilder<SqlServerContactsDbContext>()
        .UseSqlServer(Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING") is { Length: > 0 } cs ? cs : "Server=(localdb)\\MSSQLLocalDB;Database=MIRPOSLITE_DEV;Trusted_Connection=True;TrustServerCertificate=True").Options);
}

public class SqlServerContactsMigrationService : DbContextMigrationService
{
    public override string ProviderName => "MsSql";

    /// <summary>
    /// The connection string is used as given, with no path resolution.
    /// </summary>
    protected override DbContext CreateContext(string connectionString) => new SqlServerContactsDbContext(
        new DbContextOptionsBuilder<SqlServerContactsDbContext>().UseSqlServer(connectionString).Options);
}
