using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Sqlite;

/// <summary>
/// Registers the SQLite migration service and, when SQLite is the current provider, the runtime
/// CustomersDbContext factory.
/// </summary>
public class CustomerEntityFrameworkCoreSqliteModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<SqliteCustomersMigrationService>().As<IMigrationService>().InstancePerDependency();

        if (HostManager.CurrentProviderName == "Sqlite")
        {
            // Resolved as the migration service resolves it, so both open the same file.
            var connectionString = SqliteConnectionStringResolver.Resolve(
                HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString, HostManager.AppInfo);
            var factory = new CustomersDbContextFactory(o => o.UseSqlite(connectionString).UseZalnoRenInternalIdGeneration());
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<CustomersDbContext>>().SingleInstance();
        }
    }
}

/// <summary>
/// Typed options keep the SQLite migrations apart from the other providers'.
/// </summary>
public class SqliteCustomersDbContext(DbContextOptions<SqliteCustomersDbContext> options) : CustomersDbContext(options);

/// <summary>
/// Design-time factory for the EF Core tools; the connection comes from ZALNOREN_CONNECTIONSTRING.
/// </summary>
public class SqliteCustomersDbContextFactory : IDesignTimeDbContextFactory<SqliteCustomersDbContext>
{
    public SqliteCustomersDbContext CreateDbContext(string[] args) => new(new DbContextOptionsBuilder<SqliteCustomersDbContext>()
        .UseSqlite(Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING") is { Length: > 0 } cs ? cs : "Data Source=MIRPOSLITE_DEV.db").Options);
}

public class SqliteCustomersMigrationService : DbContextMigrationService
{
    public override string ProviderName => "Sqlite";

    protected override DbContext CreateContext(string connectionString) => new SqliteCustomersDbContext(
        new DbContextOptionsBuilder<SqliteCustomersDbContext>()
            .UseSqlite(SqliteConnectionStringResolver.Resolve(connectionString, HostManager.GetRequiredService<IAppInfo>())).Options);
}
