using Autofac;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.SqlServer;

/// <summary>
/// Registers the SQL Server migration service and, when MsSql is the current provider, the runtime
/// StocksDbContext factory.
/// </summary>
public class StockEntityFrameworkCoreSqlServerModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<SqlServerStocksMigrationService>().As<IMigrationService>().InstancePerDependency();

        if (HostManager.CurrentProviderName == "MsSql")
        {
            var connectionString = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString;
            var factory = new StocksDbContextFactory(o => o.UseSqlServer(connectionString));
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<StocksDbContext>>().SingleInstance();
        }
    }
}

/// <summary>
/// Typed options keep the SQL Server migrations apart from the other providers'.
/// </summary>
public class SqlServerStocksDbContext(DbContextOptions<SqlServerStocksDbContext> options) : StocksDbContext(options);

/// <summary>
/// Design-time factory for the EF Core tools (the connection comes from ZALNOREN_CONNECTIONSTRING),
/// and at run time a factory over the given options delegate.
/// </summary>
public class SqlServerStocksDbContextFactory(Action<DbContextOptionsBuilder>? configureDbContext = null) : ISqlServerStocksDbContextFactory
{
    public SqlServerStocksDbContextFactory() : this(null) { }

    public SqlServerStocksDbContext CreateDbContext(string[] args) => new(new DbContextOptionsBuilder<SqlServerStocksDbContext>()
        .UseSqlServer(Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING") is { Length: > 0 } cs ? cs : "Server=(localdb)\\MSSQLLocalDB;Database=MIRPOSLITE_DEV;Trusted_Connection=True;TrustServerCertificate=True").Options);

    public SqlServerStocksDbContext CreateDbContext()
    {
        if (configureDbContext == null)
            throw new InvalidOperationException("A DbContext configuration delegate must be provided for runtime creation.");
        var optionsBuilder = new DbContextOptionsBuilder<SqlServerStocksDbContext>();
        configureDbContext(optionsBuilder);
        return new SqlServerStocksDbContext(optionsBuilder.Options);
    }
}

public class SqlServerStocksMigrationService : DbContextMigrationService
{
    public override string ProviderName => "MsSql";

    protected override DbContext CreateContext(string connectionString) =>
        new SqlServerStocksDbContextFactory(o => o.UseSqlServer(connectionString)).CreateDbContext();
}
