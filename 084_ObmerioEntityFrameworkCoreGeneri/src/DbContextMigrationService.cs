/*
 * Base for per-provider migration services: a subclass supplies the context and the provider name.
 * InitAsync builds the context, MigrateAsync reads and applies the pending migrations, and Dispose
 * releases the context. MigrateAsync reports outcomes as ServiceResponse values and throws only
 * when InitAsync has not run.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.Core.Data;

namespace Obmerio.EntityFrameworkCore.Generic;

/// <summary>
/// Applies the pending migrations of the context a provider's subclass creates, as the Identity and
/// Notes migration services do. InitAsync must run before MigrateAsync.
/// </summary>
public abstract class DbContextMigrationService : IMigrationService, IDisposable
{
    private DbContext? context;

    /// <summary>
    /// Resolved again on each use from the host's logger factory, with the concrete subclass as the
    /// category.
    /// </summary>
    private ILogger _logger => HostManager.GetRequiredService<ILoggerFactory>().CreateLogger(GetType());

    /// <summary>
    /// Reads UnknownContext before InitAsync and after Dispose.
    /// </summary>
    public string ContextName => context?.GetType().Name ?? "UnknownContext";

    public abstract string ProviderName { get; }

    protected abstract DbContext CreateContext(string connectionString);

    public Task InitAsync(string connectionString)
    {
        // Only constructs the context; nothing touches the database until MigrateAsync.
        context = CreateContext(connectionString);
        return Task.CompletedTask;
    }

    public async Task<ServiceResponse<string[]>> MigrateAsync()
    {
        if (context is null)
            throw new InvalidOperationException("Context is not initialized. Call InitAsync first.");

        // Declared outside the try so a failure can return whatever list was read; it stays empty
        // if the pending query itself fails.
        string[] pendingMigrations = [];
        try
        {
            pendingMigrations = (await context.Database.GetPendingMigrationsAsync()).ToArray();
            if (pendingMigrations.Length == 0)
            {
                _logger.LogInformation("No pending migrations found.");
                // Returns early without calling MigrateAsync when nothing is pending.
                return ServiceResponseBuilder.Success(Array.Empty<string>(), "No pending migrations found.");
            }

            _logger.LogInformation("Applying {Count} pending migrations...", pendingMigrations.Length);
            await context.Database.MigrateAsync();
            _logger.LogInformation("Migrations applied successfully.");
            return ServiceResponseBuilder.Success(pendingMigrations, "Migrations applied successfully.");
        }
        catch (Exception ex)
        {
            // Errors come back as a failed response carrying the exception instead of being thrown.
            return ServiceResponseBuilder.FromResult(pendingMigrations, false, $"Error during {ProviderName} migration", ex);
        }
    }

    public void Dispose()
    {
        context?.Dispose();
        // Clearing the field makes a later MigrateAsync throw until InitAsync runs again.
        context = null;
    }
}
