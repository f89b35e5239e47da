/*
 * Applies pending EF Core migrations for the translations context on SQL Server and reports the
 * outcome as a ServiceResponse. InitAsync has to run first: it builds the context from a
 * connection string through the factory's runtime path and stores it, and MigrateAsync throws if
 * this has not happened. Dispose releases the context and clears it, so MigrateAsync throws again
 * until InitAsync is called once more.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.SqlServer;

public class SqlServerTranslationsMigrationService : IMigrationService, IDisposable
{
    /// <summary>
    /// Resolved from HostManager on each access, so every log call creates a fresh logger.
    /// </summary>
    private ILoggerFactory _loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();
    private ILogger _logger => _loggerFactory.CreateLogger<SqlServerTranslationsMigrationService>();

    private DbContext? context;

    public string ContextName => context?.GetType().Name ?? "UnknownContext";
    public string ProviderName => "MsSql";

    public async Task<ServiceResponse<string[]>> MigrateAsync()
    {
        if (context is null)
            throw new InvalidOperationException("Context is not initialized. Call InitAsync first.");

        return await MigrateDbContext(context);
    }

    private async Task<ServiceResponse<string[]>> MigrateDbContext(DbContext context)
    {
        var pendingMigrations = Array.Empty<string>();

        try
        {
            var pending = await context.Database.GetPendingMigrationsAsync();

            // Copied into an array so the count check, the log message and the failure result all
            // use the same set of names.
            pendingMigrations = [.. pending];

            if (pendingMigrations.Any())
            {
                _logger.LogInformation("Applying {Count} pending migrations...", pendingMigrations.Length);
                await context.Database.MigrateAsync();
                _logger.LogInformation("Migrations applied successfully.");
                return ServiceResponseBuilder.Success(pendingMigrations,
                    "Migrations applied successfully.");
            }

            _logger.LogInformation("No pending migrations found.");
            return ServiceResponseBuilder.Success(Array.Empty<string>(),
                "No pending migrations found.");
        }
        catch (Exception ex)
        {
            // On failure the result carries the pending names read before the exception, or an
            // empty array if listing them was what failed.
            return ServiceResponseBuilder.FromResult(pendingMigrations, false, "Error during SQL Server migration", ex);
        }
    }

    public async Task InitAsync(string connectionString)
    {
        var contextFactory = new SqlServerTranslationsDbContextFactory(
            o => o.UseSqlServer(connectionString));
        context = contextFactory.CreateDbContext();
        // No asynchronous work happens here; the await only fills the async signature.
        await Task.CompletedTask;
    }

    public void Dispose()
    {
        context?.Dispose();
        context = null;
    }
}
