/*
 * Applies pending EF Core migrations to a SQLite bulk short message database. InitAsync must run
 * first: it resolves the connection string through the host's app info and builds the context
 * through the SQLite factory. MigrateAsync then lists the pending migrations and applies them. It
 * reports the applied names, or a failed response with the exception. Dispose releases the
 * context.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Sqlite;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.Sqlite;

public class SqliteBulkShortMessagesMigrationService : IMigrationService, IDisposable
{
    private DbContext? context;

    /// <summary>
    /// The logger is resolved from HostManager on every access rather than cached.
    /// </summary>
    private ILoggerFactory _loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();
    private ILogger _logger => _loggerFactory.CreateLogger<SqliteBulkShortMessagesMigrationService>();

    /// <summary>
    /// This reports "UnknownContext" until InitAsync has run, and again after Dispose.
    /// </summary>
    public string ContextName => context?.GetType().Name ?? "UnknownContext";

    public string ProviderName => "Sqlite";

    public async Task<ServiceResponse<string[]>> MigrateAsync()
    {
        if (context == null)
        {
            // A missing InitAsync call is thrown, not returned as a failed response.
            throw new InvalidOperationException("Context is not initialized. Call InitAsync first.");
        }

        return await MigrateDbContext(context);
    }

    public async Task InitAsync(string connectionString)
    {
        var appInfo = HostManager.GetRequiredService<IAppInfo>();
        var connStr = SqliteConnectionStringResolver.Resolve(connectionString, appInfo);
        var factory = new SqliteBulkShortMessagesDbContextFactory(o => o.UseSqlite(connStr));
        context = factory.CreateDbContext();
        // All work here is synchronous; the await only satisfies the async signature.
        await Task.CompletedTask;
    }

    private async Task<ServiceResponse<string[]>> MigrateDbContext(DbContext ctx)
    {
        // If GetPendingMigrationsAsync itself fails, the failed response carries an empty array.
        // If MigrateAsync fails, it carries the pending names, for example three names with
        // success false.
        string[] pendingMigrations = Array.Empty<string>();

        try
        {
            var pending = await ctx.Database.GetPendingMigrationsAsync();
            pendingMigrations = pending.ToArray();

            if (pendingMigrations.Any())
            {
                _logger.LogInformation("Applying {Count} pending migrations...", pendingMigrations.Length);
                await ctx.Database.MigrateAsync();
                _logger.LogInformation("Migrations applied successfully.");
                return ServiceResponseBuilder.Success(pendingMigrations, "Migrations applied successfully.");
            }

            _logger.LogInformation("No pending migrations found.");
            return ServiceResponseBuilder.Success(Array.Empty<string>(), "No pending migrations found.");
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromResult<string[]>(pendingMigrations, false, "Error during SQLite migration", ex);
        }
    }

    public void Dispose()
    {
        context?.Dispose();
        // Clearing the field makes a later MigrateAsync throw until InitAsync is called again.
        context = null;
    }
}
