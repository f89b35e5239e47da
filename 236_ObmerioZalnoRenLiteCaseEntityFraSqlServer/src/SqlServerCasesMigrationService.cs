/*
 * Applies pending EF Core migrations for the cases context on SQL Server and reports the result as
 * a ServiceResponse. InitAsync creates the context from a connection string. MigrateAsync must run
 * after it. Dispose releases the context and returns the service to its uninitialized state.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.SqlServer;

/// <summary>
/// Applies pending migrations for the cases context on SQL Server; InitAsync must run before
/// MigrateAsync.
/// </summary>
public class SqlServerCasesMigrationService : IMigrationService, IDisposable
{
    private DbContext? context;

    /// <summary>
    /// Each access resolves the logger factory from HostManager and creates a new logger.
    /// </summary>
    private ILogger _logger => HostManager.GetRequiredService<ILoggerFactory>().CreateLogger<SqlServerCasesMigrationService>();

    /// <summary>
    /// Before InitAsync, or after Dispose, this returns "UnknownContext".
    /// </summary>
    public string ContextName => context?.GetType().Name ?? "UnknownContext";

    public string ProviderName => "MsSql";

    public Task InitAsync(string connectionString)
    {
        context = new SqlServerCasesDbContextFactory(o => o.UseSqlServer(connectionString)).CreateDbContext();
        return Task.CompletedTask;
    }

    public async Task<ServiceResponse<string[]>> MigrateAsync()
    {
        // This check sits outside the try block, so the exception reaches the caller instead of
        // being turned into a failed response.
        if (context == null)
            throw new InvalidOperationException("Context is not initialized. Call InitAsync first.");

        // The array is declared before the try so the catch block can report the names found
        // before a failure. If listing the migrations itself fails, the names are empty.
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
            // This applies every pending migration in order. For example, if two are pending, both
            // names are returned on success.
            await context.Database.MigrateAsync();
            _logger.LogInformation("Migrations applied successfully.");
            return ServiceResponseBuilder.Success(pendingMigrations, "Migrations applied successfully.");
        }
        catch (Exception ex)
        {
            // Any failure becomes a failed response that carries the exception and the migration
            // names known at that point.
            return ServiceResponseBuilder.FromResult(pendingMigrations, false, "Error during SQL Server migration", ex);
        }
    }

    public void Dispose()
    {
        context?.Dispose();
        // Clearing the field makes a later MigrateAsync throw its "not initialized" error, and
        // makes a second Dispose do nothing.
        context = null;
    }
}
