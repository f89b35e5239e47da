using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Sqlite;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Sqlite;

/// <summary>
/// Applies pending migrations for the cases context on SQLite; InitAsync must run before
/// MigrateAsync.
/// </summary>
public class SqliteCasesMigrationService : IMigrationService, IDisposable
{
    private DbContext? context;

    private ILogger _logger => HostManager.GetRequiredService<ILoggerFactory>().CreateLogger<SqliteCasesMigrationService>();

    public string ContextName => context?.GetType().Name ?? "UnknownContext";

    public string ProviderName => "Sqlite";

    public Task InitAsync(string connectionString)
    {
        // Resolved as the module resolves it, so both end up on the same database file.
        var resolved = SqliteConnectionStringResolver.Resolve(connectionString, HostManager.GetRequiredService<IAppInfo>());
        context = new SqliteCasesDbContextFactory(o => o.UseSqlite(resolved)).CreateDbContext();
        return Task.CompletedTask;
    }

    public async Task<ServiceResponse<string[]>> MigrateAsync()
    {
        if (context == null)
            throw new InvalidOperationException("Context is not initialized. Call InitAsync first.");

        var pendingMigrations = Array.Empty<string>();
        try
        {
            pendingMigrations = (await context.Database.GetPendingMigrationsAsync()).ToArray();
            if (pendingMigrations.Length == 0)
            {
                _logger.LogInformation("No pending migrations found.");
                return ServiceResponseBuilder.Success(Array.Empty<string>(), "No pending migrations found.");
            }

            _logger.LogInformation("Applying {Count} pending migrations...", pendingMigrations.Length);
            await context.Database.MigrateAsync();
            _logger.LogInformation("Migrations applied successfully.");
            return ServiceResponseBuilder.Success(pendingMigrations, "Migrations applied successfully.");
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromResult(pendingMigrations, false, "Error during SQLite migration", ex);
        }
    }

    public void Dispose()
    {
        context?.Dispose();
        context = null;
    }
}
