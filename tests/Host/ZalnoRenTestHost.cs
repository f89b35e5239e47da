using System.ComponentModel;
using System.Globalization;
using System.Reflection;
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
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Telerik.DataSource;
using Xunit;

namespace ZalnoRen.Tests.Shared;

/// <summary>
/// Tests that set the process-wide HostManager run in this collection, apart from parallel tests.
/// </summary>
[CollectionDefinition("HostManager", DisableParallelization = true)]
public class HostManagerCollection;

/// <summary>
/// The program's start for a test: the "Default" database setting on a fresh SQLite file (or a fresh
/// PostgreSQL database under ZR_PG), an Autofac host from the shared parts' modules plus the given
/// ones, handed to HostManager as App does. HostManager is process-wide: use [Collection("HostManager")].
/// </summary>
public sealed class ZalnoRenTestHost : IDisposable
{
    private readonly string root = Path.Combine(Path.GetTempPath(), "zr-host-" + Guid.NewGuid().ToString("N"));

    public IHost Host { get; }
    public string ProviderName { get; }
    public string ConnectionString { get; }

    /// <summary>SQLite ("Sqlite"), or PostgreSQL ("Npgsql", null when ZR_PG is unset: the test returns).</summary>
    public static ZalnoRenTestHost? Start(string providerName, IEnumerable<IModule> modules, Action<ContainerBuilder>? configure = null) =>
        providerName == "Npgsql" && string.IsNullOrWhiteSpace(Environment.GetEnvironmentVariable("ZR_PG")) ? null : new(providerName, modules, configure);

    public static ZalnoRenTestHost Sqlite(params IModule[] modules) => new("Sqlite", modules, null);

    public static ZalnoRenTestHost? PostgreSql(params IModule[] modules) => Start("Npgsql", modules);

    public ZalnoRenTestHost(string providerName, IEnumerable<IModule> modules, Action<ContainerBuilder>? configure)
    {
        Directory.CreateDirectory(root);
        ProviderName = providerName;
        if (providerName == "Npgsql")
        {
            ConnectionString = new NpgsqlConnectionStringBuilder(Environment.GetEnvironmentVariable("ZR_PG")) { Database = "zr_" + Guid.NewGuid().ToString("N")[..12] }.ConnectionString;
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
                b.RegisterType<NoDataActions>().As<IDataActionManager>();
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

    /// <summary>A date as the provider stores it: UTC on PostgreSQL (timestamptz), as given on SQLite.</summary>
    public DateTime At(DateTime date) => ProviderName == "Npgsql" ? DateTime.SpecifyKind(date, DateTimeKind.Utc) : date;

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

    /// <summary>MigrateAsync on the host's database, each migration asserted successful; the contexts' names.</summary>
    public async Task<List<string>> AssertMigratedAsync()
    {
        var results = await MigrateAsync();
        Assert.All(results, r => Assert.True(r.Response.IsSuccess, r.ContextName + ": " + r.Response.Exception));
        return results.ConvertAll(r => r.ContextName);
    }

    public void Dispose()
    {
        Host.Dispose();
        HostManager.Clear();
        HostManager.DatabaseSettings = null!;
        HostManager.CurrentDatabaseName = HostManager.CurrentProviderName = null!;
        HostManager.AppInfo = null!;
        SqliteConnection.ClearAllPools();
        if (ProviderName == "Npgsql") DropPostgreSqlDatabase(ConnectionString);
        try { Directory.Delete(root, true); } catch (IOException) { }
    }

    /// <summary>Drops a database a test made on the ZR_PG server, through its administration connection.</summary>
    public static void DropPostgreSqlDatabase(string connectionString)
    {
        NpgsqlConnection.ClearAllPools();
        using var connection = new NpgsqlConnection(Environment.GetEnvironmentVariable("ZR_PG"));
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = $"DROP DATABASE IF EXISTS \"{new NpgsqlConnectionStringBuilder(connectionString).Database}\" WITH (FORCE)";
        command.ExecuteNonQuery();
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

/// <summary>The program's texts as their keys, with the given suffix (" {0}" where a caller formats them).</summary>
public sealed class KeyTranslations(string suffix = "") : ITranslationSource
{
    public string this[string key] => key + suffix;
    public string GetString(string key) => this[key];
    public CultureInfo CurrentCulture { get; set; } = CultureInfo.InvariantCulture;
    public event PropertyChangedEventHandler? PropertyChanged;
    public Task InitAsync() => Task.CompletedTask;
}

/// <summary>The logged-in user of the shell (008, WPF); a retail sale names it on the invoice.</summary>
public class Cashier : DispatchProxy
{
    protected override object? Invoke(MethodInfo? method, object?[]? args) => method!.Name == "get_UserName"
        ? "kasiyer"
        : throw new NotSupportedException(method.Name);
}

/// <summary>
/// The instalment links a cash-box transaction looks up (Installment part, 043) where its modules are
/// not loaded: it holds no rows.
/// </summary>
public class NoInstallmentLinks : DispatchProxy
{
    protected override object? Invoke(MethodInfo? method, object?[]? args) => method!.Name == "GetListAsync"
        ? Task.FromResult(ServiceResponseBuilder.Success(new List<InstallmentCaseTransactionEntity>()))
        : throw new NotSupportedException(method.Name);
}

public static class Responses
{
    /// <summary>The response's data, once it is asserted successful.</summary>
    public static T Ok<T>(ServiceResponse<T> response)
    {
        Assert.True(response.IsSuccess, response.Message + " " + response.Exception + " " + response.Details);
        return response.Data!;
    }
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
