/*
 * Creates SqlServerLocationsDbContext instances in two ways and runs pending migrations on one.
 * Design-time tools call CreateDbContext(args), which takes its connection string from an
 * environment variable, then the Default connection string in a sibling project's
 * appsettings.json, then a local fallback, in that order. Runtime code passes a configuration
 * delegate to the constructor and calls the parameterless CreateDbContext.
 * SqlServerLocationsMigrationService uses that runtime path: InitAsync must run before
 * MigrateAsync, and Dispose releases the context it holds.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Data;
using System.IO;

namespace Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.SqlServer;

public class SqlServerLocationsDbContextFactory : ISqlServerLocationsDbContextFactory, IDesignTimeDbContextFactory<SqlServerLocationsDbContext>
{
    private readonly Action<DbContextOptionsBuilder>? _configureDbContext;

    public SqlServerLocationsDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    /// <summary>
    /// Leaves the delegate null, so only CreateDbContext(string[]) works on an instance built this
    /// way; the runtime overload throws.
    /// </summary>
    public SqlServerLocationsDbContextFactory()
    {
    }

    /// <summary>
    /// The args array is ignored; the connection string comes only from ResolveConnectionString.
    /// </summary>
    public SqlServerLocationsDbContext CreateDbContext(string[] args)
    {
        var options = new DbContextOptionsBuilder<SqlServerLocationsDbContext>()
            .UseSqlServer(ResolveConnectionString(BuildConfiguration()))
            .Options;

        return new SqlServerLocationsDbContext(options);
    }

    public SqlServerLocationsDbContext CreateDbContext()
    {
        if (_configureDbContext == null)
        {
            throw new InvalidOperationException("A DbContext configuration delegate must be provided for runtime creation.");
        }

        var builder = new DbContextOptionsBuilder<SqlServerLocationsDbContext>();
        _configureDbContext(builder);
        return new SqlServerLocationsDbContext(builder.Options);
    }

    private static IConfigurationRoot BuildConfiguration()
    {
        return new ConfigurationBuilder()
            .SetBasePath(Path.Combine(Directory.GetCurrentDirectory(), "../Obmerio.ZalnoRen.Desktop/"))
            .AddJsonFile("appsettings.json", optional: false)
            .Build();
    }

    private static string ResolveConnectionString(IConfiguration configuration)
    {
        // Whitespace-only values count as unset here and below, falling through to the next
        // source.
        var environmentValue = Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");
        if (!string.IsNullOrWhiteSpace(environmentValue))
        {
            return environmentValue;
        }

        var configuredValue = configuration.GetConnectionString("Default");
        if (!string.IsNullOrWhiteSpace(configuredValue))
        {
            return configuredValue;
        }

        return "Server=(localdb)\\MSSQLLocalDB;Database=MIRPOSLITE_DEV;Trusted_Connection=True;TrustServerCertificate=True";
    }
}

public class SqlServerLocationsMigrationService : IMigrationService, IDisposable
{
    private DbContext? context;

    /// <summary>
    /// Resolved from the host on every access, so each log call creates a new logger.
    /// </summary>
    private ILoggerFactory _loggerFactory => Obmerio.Core.Common.HostManager.GetRequiredService<ILoggerFactory>();

    private ILogger _logger => _loggerFactory.CreateLogger<SqlServerLocationsMigrationService>();

    public string ContextName => context?.GetType().Name ?? "UnknownContext";
    public string ProviderName => "MsSql";
    public async Task<ServiceResponse<string[]>> MigrateAsync()
    {
        if (this.context == null)
        {
            throw new InvalidOperationException("Context is not initialized. Call InitAsync first.");
        }
        var response = await MigrateDbContext(this.context);

        return response;
    }

    public async Task InitAsync(string connectionString)
    {
        var context = new SqlServerLocationsDbContextFactory(options =>
            {
                options.UseSqlServer(connectionString);
            });
        this.context = context.CreateDbContext();

        await Task.CompletedTask;
    }

    private async Task<ServiceResponse<string[]>> MigrateDbContext(DbContext context)
    {
        // Initialised empty so the catch block can still report whatever list was read before a
        // failure; if the pending-migration query itself throws, the failure response carries an
        // empty array.
        string[] pendingMigrations = [];
        try
        {
            pendingMigrations = (await context.Database.GetPendingMigrationsAsync()).ToArray();

            if (pendingMigrations.Any())
            {
                _logger.LogInformation("Applying {Count} pending migrations...", pendingMigrations.Length);
                await context.Database.MigrateAsync();
                _logger.LogInformation("Migrations applied successfully.");

                return ServiceResponseBuilder.Success(pendingMigrations, "Migrations applied successfully.");
            }
            else
            {
                _logger.LogInformation("No pending migrations found.");
                return ServiceResponseBuilder.Success(Array.Empty<string>(), "No pending migrations found.");
            }
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromResult(pendingMigrations, false, "Error during SQL Server migration", ex);
        }
    }

    public void Dispose()
    {
        context?.Dispose();
        // Nulling the field makes a later MigrateAsync throw the not-initialized error instead of
        // using a disposed context.
        context = null;
    }
}
