/*
 * Applies pending EF Core migrations to a PostgreSQL locations database and reports the result as
 * a service response. InitAsync must run first, because it builds the context from a connection
 * string that MigrateAsync then uses. Dispose releases that context and returns the service to its
 * uninitialised state, so a later MigrateAsync throws until InitAsync is called again.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Npgsql.EntityFrameworkCore.PostgreSQL.Infrastructure;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Obmerio.Core.Data;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.PostgreSql;

public class PostgreSqlLocationsMigrationService : IMigrationService, IDisposable
{
    /// <summary>
    /// Both logger properties resolve from the host on every access instead of caching the result.
    /// </summary>
    private ILoggerFactory _loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();
    private ILogger _logger => _loggerFactory.CreateLogger<PostgreSqlLocationsMigrationService>();
    private DbContext? context;

    /// <summary>
    /// Before InitAsync or after Dispose, this reports UnknownContext.
    /// </summary>
    public string ContextName => context?.GetType().Name ?? "UnknownContext";
    public string ProviderName => "Npgsql";

    public async Task<ServiceResponse<string[]>> MigrateAsync()
    {
        if (context == null)
        {
            throw new InvalidOperationException("Context is not initialized. Call InitAsync first.");
        }
        return await MigrateDbContext(context);
    }

    public async Task InitAsync(string connectionString)
    {
        var contextFactory = new PostgreSqlLocationsDbContextFactory(
            configureDbContext: o => o.UseNpgsql(connectionString));
        // The context is created synchronously, so the method returns an already-completed task.
        context = contextFactory.CreateDbContext();
        await Task.CompletedTask;
    }

    private async Task<ServiceResponse<string[]>> MigrateDbContext(DbContext context)
    {
        // Declared outside the try so the failure response can carry the migrations that were
        // found pending. It stays empty if the pending-migration query itself throws.
        var pendingMigrations = Array.Empty<string>();

        try
        {
            var pending = await context.Database.GetPendingMigrationsAsync();
            pendingMigrations = pending.ToArray();

            if (pendingMigrations.Any())
            {
                _logger.LogInformation("Applying {Count} pending migrations...", pendingMigrations.Length);
                await context.Database.MigrateAsync();
                _logger.LogInformation("Migrations applied successfully.");
                return ServiceResponseBuilder.Success(pendingMigrations, "Migrations applied successfully.");
            }

            _logger.LogInformation("No pending migrations found.");
            return ServiceResponseBuilder.Success(Array.Empty<string>(), "No pending migrations found.");
        }
        catch (Exception ex)
        {
            // Exceptions are returned as an unsuccessful response instead of propagating to the
            // caller.
            return ServiceResponseBuilder.FromResult(pendingMigrations, false,
                "Error during PostgreSQL migration", ex);
        }
    }

    public void Dispose()
    {
        context?.Dispose();
        context = null;
    }
}
