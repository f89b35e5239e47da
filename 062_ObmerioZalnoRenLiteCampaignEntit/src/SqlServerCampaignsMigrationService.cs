/*
 * Applies pending EF Core migrations to the SQL Server campaigns database and reports them as a
 * service response. InitAsync must run first to create and hold one context from a connection
 * string. MigrateAsync then lists the pending migrations, applies them if there are any, and logs
 * progress. Dispose releases the held context, after which MigrateAsync throws until InitAsync is
 * called again.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore.SqlServer;

public class SqlServerCampaignsMigrationService : IMigrationService, IDisposable
{
    private DbContext? context;

    /// <summary>
    /// Resolved from the host on each access, so a new logger is created for every log call.
    /// </summary>
    private ILoggerFactory _loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();
    private ILogger _logger => _loggerFactory.CreateLogger<SqlServerCampaignsMigrationService>();
    public string ContextName => context?.GetType().Name ?? "UnknownContext";
    public string ProviderName => "MsSql";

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
        var factory = new SqlServerCampaignsDbContextFactory(o => o.UseSqlServer(connectionString));
        context = factory.CreateDbContext();
        await Task.CompletedTask;
    }

    private async Task<ServiceResponse<string[]>> MigrateDbContext(DbContext context)
    {
        // Declared outside the try so the failure response can carry the migrations found before
        // an error; if listing itself fails, it stays empty.
        var pendingMigrations = Array.Empty<string>();
        try
        {
            var migrations = await context.Database.GetPendingMigrationsAsync();
            pendingMigrations = migrations.ToArray();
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
            // Exceptions are not rethrown; the caller gets a failed response that carries the
            // exception.
            return ServiceResponseBuilder.FromResult(pendingMigrations, false, "Error during SQL Server migration", ex);
        }
    }

    public void Dispose()
    {
        context?.Dispose();
        context = null;
    }
}
