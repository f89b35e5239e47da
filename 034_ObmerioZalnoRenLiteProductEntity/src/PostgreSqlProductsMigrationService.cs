/*
 * Applies pending EF Core migrations for the PostgreSQL product context and reports the result in
 * a ServiceResponse. InitAsync must run first: it builds the context through the factory's runtime
 * path with the given connection string, and MigrateAsync throws if it has not. MigrateDbContext
 * lists the pending migrations, applies them when any exist, and turns any exception into a failed
 * response instead of throwing. Dispose releases and clears the context, so a later MigrateAsync
 * needs another InitAsync.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.PostgreSql;

/// <summary>
/// PostgreSQL implementation of IMigrationService for managing database migrations
/// in PostgreSQL environments. Handles migration checking and application.
/// </summary>
public class PostgreSqlProductsMigrationService : Obmerio.Core.Data.IMigrationService
{
    /// <summary>
    /// Set by InitAsync and cleared by Dispose. While it is null, ContextName reports
    /// UnknownContext.
    /// </summary>
    private DbContext? context;
    /// <summary>
    /// Gets the logger instance for this migration service.
    /// </summary>
    private ILoggerFactory _loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();
    /// <summary>
    /// Each access creates a new logger from the host's factory, so HostManager must be able to
    /// resolve ILoggerFactory before anything is logged.
    /// </summary>
    private ILogger _logger => _loggerFactory.CreateLogger<PostgreSqlProductsMigrationService>();



    /// <summary>
    /// Gets the name of the current database context.
    /// </summary>
    public string ContextName => context?.GetType().Name ?? "UnknownContext";

    /// <summary>
    /// Gets the name of the database provider (PostgreSQL).
    /// </summary>
    public string ProviderName => "Npgsql";

    public async Task<ServiceResponse<string[]>> MigrateAsync()
    {

        if (context == null)
            throw new InvalidOperationException("Context is not initialized. Call InitAsync first.");
        return await MigrateDbContext(context);
    }

    public async Task InitAsync(string connectionString)
    {
        // Uses the delegate constructor so the factory's runtime CreateDbContext is taken, and no
        // settings file or environment variable is read here.
        context = new PostgreSqlProductsDbContextFactory(o =>
             {
                 o.UseNpgsql(connectionString);
             }).CreateDbContext();
        // No asynchronous work is done; this only satisfies the async signature.
        await Task.CompletedTask;
    }

    private async Task<ServiceResponse<string[]>> MigrateDbContext(DbContext context)
    {
        // Declared outside the try block so the catch can report which migrations were pending. It
        // stays empty if listing them failed.
        string[] pendingMigrations = [];

        try
        {

            pendingMigrations = (await context.Database.GetPendingMigrationsAsync()).ToArray();
            if (pendingMigrations.Any())
            {
                _logger.LogInformation("Applying {Count} pending migrations...", pendingMigrations.Length);
                // Applies every pending migration. The names returned are the ones gathered
                // beforehand, so two pending migrations yield those two names on success.
                await context.Database.MigrateAsync();
                _logger.LogInformation("Migrations applied successfully.");
                return ServiceResponseBuilder.Success<string[]>(
                    pendingMigrations,
                    "Migrations applied successfully.");
            }

            _logger.LogInformation("No pending migrations found.");
            return ServiceResponseBuilder.Success<string[]>(
                [],
                "No pending migrations found.");
        }
        catch (Exception exception)
        {
            // Failures are returned, not rethrown, so callers must check the response's success
            // flag.
            return ServiceResponseBuilder.FromResult(
                pendingMigrations,
                false,
                "Error during PostgreSQL migration",
                exception);
        }
    }


    public void Dispose()
    {
        // Nulling the field makes MigrateAsync after Dispose throw the initialization error
        // instead of using a disposed context.
        context?.Dispose();
        context = null;
    }
}
