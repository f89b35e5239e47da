/*
 * Applies pending EF Core migrations to a SQLite notes database. InitAsync must run first: it
 * resolves the connection string through SqliteConnectionStringResolver and keeps one context,
 * which MigrateAsync then uses and Dispose releases. Results come back as a ServiceResponse
 * carrying the names of the migrations involved.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Sqlite;

namespace Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore.Sqlite;

public class SqliteNotesMigrationService : IMigrationService, IDisposable
{
    DbContext? context;


    /// <summary>
    /// Both properties resolve from HostManager on every access, so each log call fetches the
    /// factory and creates a new logger.
    /// </summary>
    private ILoggerFactory _loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();
    private ILogger _logger => _loggerFactory.CreateLogger<SqliteNotesMigrationService>();


    public string ContextName => context?.GetType().Name ?? "UnknownContext";
    public string ProviderName => "Sqlite";

    public async Task<ServiceResponse<string[]>> MigrateAsync()
    {
        if (context == null)
            throw new InvalidOperationException("Context is not initialized. Call InitAsync first.");

        return await MigrateDbContext(context);
    }

    public async Task InitAsync(string connectionString)
    {
        IAppInfo appInfo = HostManager.GetRequiredService<IAppInfo>();
        string connStr = SqliteConnectionStringResolver.Resolve(connectionString, appInfo);

        var factory = new SqliteNotesDbContextFactory(o => o.UseSqlite(connStr));
        context = factory.CreateDbContext();

        // Nothing is awaited here; the method runs synchronously and returns a completed task.
        await Task.CompletedTask;
    }

    async Task<ServiceResponse<string[]>> MigrateDbContext(DbContext context)
    {
        string[] pendingMigrations = [];

        try
        {
            // Check for pending migrations
            var pending = await context.Database.GetPendingMigrationsAsync();
            // The list is captured before the migrations are applied, so on failure the response
            // still names the migrations that were pending, even if some were already applied.
            pendingMigrations = [.. pending];

            if (pendingMigrations.Any())
            {
                _logger.LogInformation("Applying {Count} pending migrations...", pendingMigrations.Length);

                // Apply migrations
                await context.Database.MigrateAsync();

                _logger.LogInformation("Migrations applied successfully.");
                return ServiceResponseBuilder.Success(pendingMigrations, "Migrations applied successfully.");
            }

            _logger.LogInformation("No pending migrations found.");
            return ServiceResponseBuilder.Success(Array.Empty<string>(), "No pending migrations found.");
        }
        catch (Exception ex)
        {
            // Errors are returned, not thrown; if the pending check itself fails, the array is
            // still empty.
            return ServiceResponseBuilder.FromResult(pendingMigrations, false, "Error during SQLite migration", ex);
        }
    }

    public void Dispose()
    {
        context?.Dispose();
        context = null;
    }
}
