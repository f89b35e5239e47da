using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.Sqlite;

/// <summary>
/// Registers the SQLite migration service and, when SQLite is the current provider, the runtime
/// BanksDbContext factory.
/// </summary>
public class BankEntityFrameworkCoreSqliteModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<SqliteBanksMigrationService>().As<IMigrationService>().InstancePerDependency();

        if (HostManager.CurrentProviderName == "Sqlite")
        {
            var connectionString = SqliteConnectionStringResolver.Resolve(
                HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString, HostManager.AppInfo);
            var factory = new BanksDbContextFactory(o => o.UseSqlite(connectionString).UseZalnoRenInternalIdGeneration());
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<BanksDbContext>>().SingleInstance();
        }
    }
}

/// <summary>
/// Typed options keep the SQLite migrations apart from the other providers'.
/// </summary>
public class SqliteBanksDbContext(DbContextOptions<SqliteBanksDbContext> options) : BanksDbContext(options);

/// <summary>
/// Design-time factory for the EF Core tools; the connection comes from ZALNOREN_CONNECTIONSTRING.
/// </summary>
public class SqliteBanksDbContextFactory : IDesignTimeDbContextFactory<SqliteBanksDbContext>
{
    public SqliteBanksDbContext CreateDbContext(string[] args) => new(new DbContextOptionsBuilder<SqliteBanksDbContext>()
        .UseSqlite(Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING") is { Length: > 0 } cs ? cs : "Data Source=MIRPOSLITE_DEV.db").Options);
}

public class SqliteBanksMigrationService : DbContextMigrationService
{
    public override string ProviderName => "Sqlite";

    /// <summary>
    /// The path is resolved as the runtime factory resolves it, so both open the same file.
    /// </summary>
    protected override DbContext CreateContext(string connectionString) => new SqliteBanksDbContext(
        new DbContextOptionsBuilder<SqliteBanksDbContext>()
            .UseSqlite(SqliteConnectionStringResolver.Resolve(connectionString, HostManager.GetRequiredService<IAppInfo>())).Options);
}
