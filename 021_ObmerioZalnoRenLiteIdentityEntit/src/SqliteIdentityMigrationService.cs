/*
 * Applies pending EF Core migrations to a SQLite Identity database and reports the ones it
 * applied. InitAsync resolves the connection string and stores a context; MigrateAsync then
 * migrates that stored context and returns the outcome as a ServiceResponse rather than throwing.
 * The expected order is InitAsync, then MigrateAsync, then Dispose, which releases the context and
 * leaves the service uninitialized again.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Sqlite;

namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.Sqlite;

/// <summary>
/// Identity EF Core SQLite-specific migration service implementation.
/// Handles SQLite-specific migration process including proper initialization and error handling.
/// </summary>
public class SqliteIdentityMigrationService : IMigrationService, IDisposable
{
    /// <summary>
    /// Set by InitAsync and cleared by Dispose; MigrateAsync and ContextName read it.
    /// </summary>
    private DbContext context;

    /// <summary>
    /// Resolved from HostManager on each access, so every log call fetches the factory and creates
    /// a new logger.
    /// </summary>
    private ILoggerFactory _loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();
    private ILogger _logger => _loggerFactory.CreateLogger<SqliteIdentityMigrationService>();

    /// <inheritdoc />
    public string ContextName => context?.GetType().Name ?? "UnknownContext";

    /// <inheritdoc />
    public string ProviderName => "Sqlite";

    /// <inheritdoc />
    public async Task<ServiceResponse<string[]>> MigrateAsync()
    {
        // Also true after Dispose, so a disposed service needs InitAsync again before migrating.
        if (context == null)
        {
            throw new InvalidOperationException("Context is not initialized. Call InitAsync first.");
        }

        return await MigrateDbContext(context);
    }

    /// <inheritdoc />
    public async Task InitAsync(string connectionString)
    {
        var appInfo = HostManager.GetRequiredService<IAppInfo>();
        var connStr = SqliteConnectionStringResolver.Resolve(connectionString, appInfo);

        // This context gets only UseSqlite, without the ZalnoRen internal ID generation that the
        // module's runtime factory adds.
        SqliteIdentityDbContextFactory factory = new SqliteIdentityDbContextFactory(optBuilder => optBuilder.UseSqlite(connStr));
        context = factory.CreateDbContext();
        await Task.CompletedTask;
    }

    private async Task<ServiceResponse<string[]>> MigrateDbContext(DbContext context)
    {
        // Starts empty so the error path has a value even if listing the pending migrations fails.
        string[] pendingMigrations = [];
        try
        {
            var pending = await context.Database.GetPendingMigrationsAsync();
            pendingMigrations = pending.ToArray();

            if (pendingMigrations.Any())
            {
                _logger.LogInformation(
                    "Applying {Count} pending migrations...",
                    pendingMigrations.Length);

                await context.Database.MigrateAsync();

                _logger.LogInformation(
                    "Migrations applied successfully.");

                return ServiceResponseBuilder.Success(
                    pendingMigrations,
                    "Migrations applied successfully.");
            }
            else
            {
                _logger.LogInformation(
                    "No pending migrations found.");
                return ServiceResponseBuilder.Success(
                    Array.Empty<string>(),
                    "No pending migrations found.");
            }
        }
        catch (Exception ex)
        {
            // Exceptions become a failed response carrying the names found before the failure, for
            // example three names if the lookup returned three and MigrateAsync then threw.
            return ServiceResponseBuilder.FromResult(
                pendingMigrations,
                false,
                "Error during SQLite migration",
                ex);
        }
    }

    /// <inheritdoc />
    public void Dispose()
    {
        context?.Dispose();
        context = null!;
    }
}
