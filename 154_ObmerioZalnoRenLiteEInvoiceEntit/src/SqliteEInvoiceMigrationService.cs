/*
 * Applies pending EF Core migrations to an EInvoice SQLite database and reports the outcome as a
 * ServiceResponse. Callers must call InitAsync with a connection string before MigrateAsync,
 * because InitAsync resolves that string against the host's app info and creates the context. The
 * service owns that context until Dispose releases it. Migration errors are caught and returned as
 * a failed response rather than thrown.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Sqlite;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.Sqlite;

public class SqliteEInvoiceMigrationService : IMigrationService, IDisposable
{
    /// <summary>
    /// Both the logger factory and the logger are fetched from HostManager again on every access.
    /// </summary>
    private ILoggerFactory _loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();

    private ILogger _logger => _loggerFactory.CreateLogger<SqliteEInvoiceMigrationService>();
    /// <summary>
    /// This reports "UnknownContext" until InitAsync has run, and again after Dispose.
    /// </summary>
    public string ContextName => context?.GetType().Name ?? "UnknownContext";
    public string ProviderName => "Sqlite";

    private DbContext context;

    public async Task<ServiceResponse<string[]>> MigrateAsync()
    {
        if (context == null)
            throw new InvalidOperationException("Context is not initialized. Call InitAsync first.");

        return await MigrateDbContext(context);
    }

    public async Task InitAsync(string connectionString)
    {
        var appInfo = HostManager.GetRequiredService<IAppInfo>();
        var connStr = SqliteConnectionStringResolver.Resolve(connectionString, appInfo);
        var factory = new SqliteEInvoiceDbContextFactory(o => o.UseSqlite(connStr));
        context = factory.CreateDbContext();
        await Task.CompletedTask;
    }

    private async Task<ServiceResponse<string[]>> MigrateDbContext(DbContext context)
    {
        var pendingMigrations = Array.Empty<string>();
        try
        {
            // If listing the migrations fails, the error response carries an empty array. If
            // MigrateAsync fails afterwards, it carries every pending name.
            pendingMigrations = (await context.Database.GetPendingMigrationsAsync()).ToArray();

            if (pendingMigrations.Any())
            {
                _logger.LogInformation("Applying {Count} pending migrations...", pendingMigrations.Length);

                await context.Database.MigrateAsync();

                _logger.LogInformation("Migrations applied successfully.");
                // On success, the response lists the migration names that were pending and have
                // now been applied.
                return ServiceResponseBuilder.Success(pendingMigrations, "Migrations applied successfully.");
            }

            _logger.LogInformation("No pending migrations found.");
            return ServiceResponseBuilder.Success(Array.Empty<string>(), "No pending migrations found.");
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromResult(pendingMigrations, false, "Error during SQLite migration", ex);
        }
    }

    public void Dispose()
    {
        // Nulling the field makes a second Dispose harmless, and any later MigrateAsync throws
        // until InitAsync runs again.
        context?.Dispose();
        context = null;
    }
}
