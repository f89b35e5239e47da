/*
 * Applies pending EF Core migrations to a PostgreSQL identity database. InitAsync must be called
 * first to create a context from a connection string, after which MigrateAsync lists and applies
 * pending migrations and reports them in a ServiceResponse. Dispose releases the context, so
 * MigrateAsync throws again until InitAsync is repeated.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Npgsql.EntityFrameworkCore.PostgreSQL;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using System;
using System.Threading.Tasks;
using System.Linq;

namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.PostgreSql;

public class PostgreSqlIdentityMigrationService : IMigrationService, IDisposable
{
    /// <summary>
    /// Both logging members resolve from the host on every access, so each log call creates a new
    /// logger.
    /// </summary>
    private ILoggerFactory _loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();
    private ILogger _logger => _loggerFactory.CreateLogger<PostgreSqlIdentityMigrationService>();

    /// <summary>
    /// Falls back to "UnknownContext" before InitAsync or after Dispose.
    /// </summary>
    public string ContextName => context?.GetType().Name ?? "UnknownContext";
    public string ProviderName => "Npgsql";

    private DbContext? context;

    public async Task<ServiceResponse<string[]>> MigrateAsync()
    {
        if (context is null)
        {
            throw new InvalidOperationException("Context is not initialized. Call InitAsync first.");
        }

        return await MigrateDbContext(context);
    }

    public async Task InitAsync(string connectionString)
    {
        // Creates the context synchronously through the runtime path of the factory, so the
        // delegate must be non-null here.
        var factory = new PostgreSqlIdentityDbContextFactory(o => o.UseNpgsql(connectionString));
        context = factory.CreateDbContext();
        await Task.CompletedTask;
    }

    private async Task<ServiceResponse<string[]>> MigrateDbContext(DbContext context)
    {
        // Declared outside the try so the catch can still return whatever list was fetched, which
        // stays empty if listing migrations itself failed.
        var pendingMigrations = Array.Empty<string>();
        try
        {
            pendingMigrations = (await context.Database.GetPendingMigrationsAsync()).ToArray();
            if (pendingMigrations.Any())
            {
                _logger.LogInformation("Applying {Count} pending migrations...", pendingMigrations.Length);
                await context.Database.MigrateAsync();
                _logger.LogInformation("Migrations applied successfully.");
                return ServiceResponseBuilder.Success(pendingMigrations, "Migrations applied successfully.");
            }
            else
            {
                _logger.LogInformation("No pending migrations found.");
                return ServiceResponseBuilder.Success(Array.Empty<string>(), "No pending migrations found.");
            }
        }
        catch (Exception ex)
        {
            // Exceptions are returned as a failed response rather than rethrown.
            return ServiceResponseBuilder.FromResult(
                pendingMigrations,
                false,
                "Error during PostgreSQL migration",
                ex);
        }
    }

    public void Dispose()
    {
        context?.Dispose();
        // Clearing the field makes a later MigrateAsync fail fast instead of using a disposed
        // context.
        context = null;
    }
}
