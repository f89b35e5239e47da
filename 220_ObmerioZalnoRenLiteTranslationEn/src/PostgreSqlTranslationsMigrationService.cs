/*
 * Migrates the PostgreSQL translations database: InitAsync opens a context over the given
 * connection string, MigrateAsync applies what is pending and reports the migration names, and
 * Dispose releases the context.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.PostgreSql;

/// <summary>
/// Applies pending migrations to the PostgreSQL translations context. InitAsync must run before
/// MigrateAsync.
/// </summary>
public class PostgreSqlTranslationsMigrationService : IMigrationService, IDisposable
{
    private DbContext? context;

    /// <summary>
    /// Resolved afresh on every use, so the service needs HostManager's container but keeps no
    /// logger of its own.
    /// </summary>
    private ILogger _logger => HostManager.GetRequiredService<ILoggerFactory>().CreateLogger<PostgreSqlTranslationsMigrationService>();

    public string ContextName => context?.GetType().Name ?? "UnknownContext";
    public string ProviderName => "Npgsql";

    public async Task InitAsync(string connectionString)
    {
        context = new PostgreSqlTranslationsDbContextFactory(o => o.UseNpgsql(connectionString)).CreateDbContext();
        await Task.CompletedTask;
    }

    public async Task<ServiceResponse<string[]>> MigrateAsync()
    {
        if (context is null)
            throw new InvalidOperationException("Context is not initialized. Call InitAsync first.");

        // Starts empty, so a failure in the pending query itself reports no names, while a failure
        // during MigrateAsync reports the ones that were pending.
        string[] pendingMigrations = [];
        try
        {
            pendingMigrations = [.. await context.Database.GetPendingMigrationsAsync()];
            if (pendingMigrations.Length == 0)
            {
                _logger.LogInformation("No pending migrations found.");
                return ServiceResponseBuilder.Success(Array.Empty<string>(), "No pending migrations found.");
            }

            _logger.LogInformation("Applying {Count} pending migrations...", pendingMigrations.Length);
            // Applies all pending migrations in one call; the names returned are those read just
            // before.
            await context.Database.MigrateAsync();
            _logger.LogInformation("Migrations applied successfully.");
            return ServiceResponseBuilder.Success(pendingMigrations, "Migrations applied successfully.");
        }
        catch (Exception ex)
        {
            // Failures come back as an unsuccessful response carrying the exception.
            return ServiceResponseBuilder.FromResult(pendingMigrations, false, "Error during PostgreSQL migration", ex);
        }
    }

    public void Dispose()
    {
        context?.Dispose();
        // Cleared so that a later MigrateAsync throws until InitAsync runs again.
        context = null;
    }
}
