/*
 * Applies pending EF Core migrations to a SQLite location database. InitAsync must run first: it
 * resolves the given connection string with the host's app info, creates a context through
 * SqliteLocationsDbContextFactory and keeps it. MigrateAsync then lists that context's pending
 * migrations and applies them. It reports the applied names or the failure in a ServiceResponse.
 * Dispose releases the context and clears it, so MigrateAsync throws again until InitAsync is
 * called.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;
using Obmerio.Abstractions;
using Obmerio.Core.Data;
using Obmerio.Core.Common;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Logging;
using Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.Sqlite;
using Microsoft.Extensions.Configuration;
using Obmerio.EntityFrameworkCore.Sqlite;

namespace Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.Sqlite;

public class SqliteLocationsMigrationService : IMigrationService, IDisposable
{
    /// <summary>
    /// Null until InitAsync runs, and reset to null by Dispose.
    /// </summary>
    private Microsoft.EntityFrameworkCore.DbContext? context;
 
    // Resolved from the host on each access
    private ILoggerFactory _loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();
    private ILogger _logger => _loggerFactory.CreateLogger<SqliteLocationsMigrationService>();

    /// <summary>
    /// Before InitAsync or after Dispose this is "UnknownContext"; otherwise it is the runtime type
    /// name of the held context.
    /// </summary>
    public string ContextName => context?.GetType().Name ?? "UnknownContext";
    public string ProviderName => "Sqlite";
    
    /// <summary>
    /// Executes migrations for the DbContext instance created internally and
    /// returns a non-generic result informing success and/or failure.
    /// </summary>
    /// <returns>Service response containing the migration execution result.</returns>
    public async Task<ServiceResponse<string[]>> MigrateAsync()
    {
        if (context == null)
        {
            // This is the only failure MigrateAsync throws; errors during migration come back in
            // the response instead.
            throw new InvalidOperationException("Context is not initialized. Call InitAsync first.");
        }

        return await MigrateDbContext(context);
    }

    public async Task InitAsync(string connectionString)
    {
        var appInfo = HostManager.GetRequiredService<IAppInfo>();
        var connStr = SqliteConnectionStringResolver.Resolve(connectionString, appInfo);
        
        var dbContextFactory = new SqliteLocationsDbContextFactory(
            configureDbContext: o => o.UseSqlite(connStr));
        
        context = dbContextFactory.CreateDbContext();
        
        // The work above is synchronous; awaiting a completed task only satisfies the async
        // signature.
        await Task.CompletedTask;
    }

    /// <summary>
    /// Helper method to apply migrations for a DbContext instance.
    /// </summary>
    /// <param name="context">The DbContext instance to migrate.</param>
    /// <returns>Service response containing the migration result.</returns>
    private async Task<ServiceResponse<string[]>> MigrateDbContext(DbContext context)
    {
        // Starts empty so that a failure while listing migrations returns an empty array. A
        // failure while applying them returns the names that were pending.
        string[] pendingMigrations = [];
        try
        {
            var migrations = await context.Database.GetPendingMigrationsAsync();
            pendingMigrations = [.. migrations];

            // For example, two pending names log a count of 2, get applied and are both returned;
            // with none pending, an empty array is returned as success.
            if (pendingMigrations.Any())
            {
                _logger.LogInformation("Applying {Count} pending migrations...", pendingMigrations.Length);
                await context.Database.MigrateAsync();
                
                _logger.LogInformation("Migrations applied successfully.");
                return ServiceResponseBuilder.Success(pendingMigrations, "Migrations applied successfully.");
            }
            
            _logger.LogInformation("No pending migrations found.");
            return ServiceResponseBuilder.Success(Array.Empty<string>(), "No pending migrations found.");
        }
        catch (Exception ex)
        {
            // Any exception, from listing or from applying, becomes a failed response that carries
            // the pending names and the exception.
            return ServiceResponseBuilder.FromResult(pendingMigrations, false, "Error during SQLite migration", ex);
        }
    }

    public void Dispose()
    {
        context?.Dispose();
        // Clearing the field makes ContextName and MigrateAsync behave as before initialization.
        context = null;
    }
}
