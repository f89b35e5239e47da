/*
 * Applies pending EF Core migrations to a PostgreSQL e-invoice database and reports the outcome as
 * a ServiceResponse. InitAsync must run first: it builds a context through the factory's runtime
 * path with the given connection string, and MigrateAsync throws InvalidOperationException
 * otherwise. Dispose releases and clears the held context, so a disposed instance needs InitAsync
 * again before migrating.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Npgsql;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.PostgreSql;

public class PostgreSqlEInvoiceMigrationService : IMigrationService, IDisposable
{
    /// <summary>
    /// Both the logger factory and the logger are resolved from HostManager on every access rather
    /// than cached.
    /// </summary>
    private ILoggerFactory _loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();
    private ILogger _logger => _loggerFactory.CreateLogger<PostgreSqlEInvoiceMigrationService>();

    private DbContext context;

    public string ContextName => context?.GetType().Name ?? "UnknownContext";
    public string ProviderName => "Npgsql";

    public async Task<ServiceResponse<string[]>> MigrateAsync()
    {
        if (context == null)
            throw new InvalidOperationException("Context is not initialized. Call InitAsync first.");

        return await MigrateDbContext(context);
    }

    public async Task InitAsync(string connectionString)
    {
        var contextFactory = new PostgreSqlEInvoiceDbContextFactory(o =>
        {
            o.UseNpgsql(connectionString);
            o.AddInterceptors(PostgreSqlDateTimeSaveChangesInterceptor.Instance);
        });
        context = contextFactory.CreateDbContext();
        await Task.CompletedTask;
    }

    /// <summary>
    /// Errors are caught and returned as a failed response rather than thrown. pendingMigrations
    /// keeps whatever was read before the failure, so an exception from the pending lookup reports
    /// an empty array.
    /// </summary>
    private async Task<ServiceResponse<string[]>> MigrateDbContext(DbContext context)
    {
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
                // The success response lists the migrations that were pending before MigrateAsync
                // ran, for example two names when two were outstanding.
                return ServiceResponseBuilder.Success(pendingMigrations, "Migrations applied successfully.");
            }

            _logger.LogInformation("No pending migrations found.");
            return ServiceResponseBuilder.Success(Array.Empty<string>(), "No pending migrations found.");
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromResult(pendingMigrations, false, "Error during PostgreSQL migration", ex);
        }
    }

    public void Dispose()
    {
        context?.Dispose();
        context = null;
    }
}
