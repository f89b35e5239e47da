using Autofac;
using Autofac.Core;
using Autofac.Extensions.DependencyInjection;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Npgsql;
using Obmerio.Core.Common;
using Obmerio.Core.Config;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.SqlServer;
using Telerik.DataSource;

namespace ZalnoRen.Tests.Shared;

/// <summary>
/// The program's start for a test: the "Default" database setting on a fresh SQLite file (or a fresh
/// PostgreSQL database under ZR_PG), an Autofac host from the shared parts' modules plus the given
/// ones, handed to HostManager as App does. HostManager is process-wide: use [Collection("HostManager")].
/// </summary>
public sealed class ZalnoRenTestHost : IDisposable
{
    private readonly string root = Path.Combine(Path.GetTempPath(), "zr-host-" + Guid.NewGuid().ToString("N"));
    private readonly string? pgAdmin;

    public IHost Host { get; }
    public string ProviderName { get; }
    public string ConnectionString { get; }

    /// <summary>SQLite ("Sqlite"), or PostgreSQL ("Npgsql", null when ZR_PG is unset: the test returns).</summary>
    public static ZalnoRenTestHost Sqlite(params IModule[] modules) => new("Sqlite", modules, null);

    public static ZalnoRenTestHost? PostgreSql(params IModule[] modules) =>
        string.IsNullOrWhiteSpace(Environment.GetEnvironmentVariable("ZR_PG")) ? null : new("Npgsql", modules, null);

    public ZalnoRenTestHost(string providerName, IEnumerable<IModule> modules, Action<ContainerBuilder>? configure)
    {
        Directory.CreateDirectory(root);
        ProviderName = providerName;
        if (providerName == "Npgsql")
        {
            pgAdmin = Environment.GetEnvironmentVariable("ZR_PG");
            ConnectionString = new NpgsqlConnectionStringBuilder(pgAdmin) { Database = "zr_" + Guid.NewGuid().ToString("N")[..12] }.ConnectionString;
        }
        else
        {
            ConnectionString = $"Data Source={Path.Combine(root, "zalnoren.db")};Pooling=False";
        }

        // As AddAppSettings and AddDbContext (075) set them before the modules load.
        var appInfo = new TestAppInfo(root);
        HostManager.AppInfo = appInfo;
        HostManager.DatabaseSettings = [new DatabaseSetting { name = "Default", connectionString = ConnectionString, providerName = providerName }];
        HostManager.CurrentDatabaseName = "Default";
        HostManager.CurrentProviderName = providerName;

        Host = new HostBuilder()
            .UseServiceProviderFactory(new AutofacServiceProviderFactory())
            .ConfigureServices(s => s.AddLogging())
            .ConfigureContainer<ContainerBuilder>(b =>
            {
                b.RegisterInstance(appInfo).As<IAppInfo>();
                b.RegisterModule<EntityFrameworkCoreAbstractionsModule>();
                b.RegisterModule<EntityFrameworkCoreSqliteModule>();
                b.RegisterModule<EntityFrameworkCorePostgreSqlModule>();
                b.RegisterModule<EntityFrameworkCoreSqlServerModule>();
                foreach (var module in modules) b.RegisterModule(module);
                configure?.Invoke(b);
            })
            .Build();
        HostManager.Initialize(Host);
    }

    public T Resolve<T>() where T : class => HostManager.GetRequiredService<T>();

    /// <summary>The list screens' date range [from, to) on TransactionDate, in UTC on PostgreSQL as the date filter sends it.</summary>
    public DataSourceRequest TransactionsBetween(DateTime from, DateTime to)
    {
        DateTime Bound(DateTime d) => ProviderName == "Npgsql" ? TimeZoneInfo.ConvertTimeToUtc(d) : d;
        var range = new CompositeFilterDescriptor { LogicalOperator = FilterCompositionLogicalOperator.And, FilterDescriptors = [] };
        range.FilterDescriptors.Add(new FilterDescriptor("TransactionDate", FilterOperator.IsGreaterThanOrEqualTo, Bound(from)) { MemberType = typeof(DateTime) });
        range.FilterDescriptors.Add(new FilterDescriptor("TransactionDate", FilterOperator.IsLessThan, Bound(to)) { MemberType = typeof(DateTime) });
        return new DataSourceRequest { Filters = [range] };
    }

    /// <summary>
    /// Runs every IMigrationService of this provider as App.MigrateCurrentDb does (all of them, even
    /// after a failure), on the given connection string or the host's own.
    /// </summary>
    public async Task<List<(string ContextName, ServiceResponse<string[]> Response)>> MigrateAsync(string? connectionString = null)
    {
        var results = new List<(string, ServiceResponse<string[]>)>();
        foreach (var migrator in Host.Services.GetServices<IMigrationService>()
                     .Where(m => m.ProviderName.Equals(ProviderName, StringComparison.OrdinalIgnoreCase)))
        {
            await migrator.InitAsync(connectionString ?? ConnectionString);
            var response = await migrator.MigrateAsync();
            results.Add((migrator.ContextName, response));
        }
        return results;
    }

    public void Dispose()
    {
        Host.Dispose();
        HostManager.Clear();
        HostManager.DatabaseSettings = null!;
        HostManager.CurrentDatabaseName = HostManager.CurrentProviderName = null!;
        HostManager.AppInfo = null!;
        SqliteConnection.ClearAllPools();
        if (pgAdmin != null)
        {
            NpgsqlConnection.ClearAllPools();
            using var connection = new NpgsqlConnection(pgAdmin);
            connection.Open();
            using var command = connection.CreateCommand();
            command.CommandText = $"DROP DATABASE IF EXISTS \"{new NpgsqlConnectionStringBuilder(ConnectionString).Database}\" WITH (FORCE)";
            command.ExecuteNonQuery();
        }
        try { Directory.Delete(root, true); } catch (IOException) { }
    }
}

/// <summary>
/// The program's data-change hub (DataActionManager) is in the WPF shell (008), which does not run here;
/// the saves only need one to call.
/// </summary>
public sealed class NoDataActions : IDataActionManager
{
    public Task OnDataChanged(object sender, DataActionEventArgs e) => Task.CompletedTask;
}

/// <summary>The program's folders under a temporary root, with the product's names.</summary>
public sealed class TestAppInfo(string root) : IAppInfo
{
    public string LocalPath => root;
    public string RoamingPath => root;
    public string LocalLogsPath => Path.Combine(root, "Logs");
    public string LocalDataPath => Path.Combine(root, "Data");
    public string LocalUpdatesPath => Path.Combine(root, "Updates");
    public string CompanyName => "Obmerio";
    public string CompanyNamespace => "Obmerio";
    public string ProductName => "ZalnoRen Lite";
    public string EditionName => "Lite";
    public string ProductNamespace => "ZalnoRenLite";
    public string AppNamespace => "Obmerio.ZalnoRen.Lite";
    public string FullName => "Obmerio ZalnoRen Lite";
    public string Version => "1.0.0";
    public string[] SupportedCultures => ["tr-TR", "en-US"];
    public string SystemInfo => string.Empty;
    public Task SetSystemInfo() => Task.CompletedTask;
}
