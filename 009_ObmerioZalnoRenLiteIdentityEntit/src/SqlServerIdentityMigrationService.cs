/*
 * Applies pending EF Core migrations for the SQL Server identity context and reports the outcome
 * as a service response. InitAsync must run first: it builds the context from a connection string
 * through the factory's runtime path, and MigrateAsync throws InvalidOperationException otherwise.
 * Dispose releases the context and clears it, so MigrateAsync throws again until InitAsync is
 * called once more.
 */
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Data;
using Obmerio.Core.Common;
using System.Linq;
using System;

namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.SqlServer;
public class SqlServerIdentityMigrationService : IMigrationService, IDisposable {
    private DbContext context;
    /// <summary>
    /// The factory is resolved from the host on each access, and a new logger is created on each
    /// use.
    /// </summary>
    private ILoggerFactory _loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();
    private ILogger _logger => _loggerFactory.CreateLogger<SqlServerIdentityMigrationService>();
    public string ContextName => context?.GetType().Name ?? "UnknownContext";
    public string ProviderName => "MsSql";

    public async Task<ServiceResponse<string[]>> MigrateAsync() {
        if (context == null)
            throw new InvalidOperationException("Context is not initialized. Call InitAsync first.");

        // Starts empty so the catch block can still report a list when fetching pending migrations
        // fails.
        string[] pendingMigrations = Array.Empty<string>();
        try {
            var pending = await context.Database.GetPendingMigrationsAsync();
            pendingMigrations = pending.ToArray();

            if (pendingMigrations.Any()) {
                _logger.LogInformation("Applying {Count} pending migrations...", pendingMigrations.Length);
                await context.Database.MigrateAsync();
                _logger.LogInformation("Migrations applied successfully.");
                return ServiceResponseBuilder.Success(pendingMigrations, "Migrations applied successfully.");
            }
            else {
                _logger.LogInformation("No pending migrations found.");
                return ServiceResponseBuilder.Success(Array.Empty<string>(), "No pending migrations found.");
            }
        }
        catch (Exception ex) {
            // Errors are returned rather than thrown. The list holds the pending names found
            // before the failure, or is empty.
            return ServiceResponseBuilder.FromResult(
                pendingMigrations,
                false,
                message: $"Error during SQL Server migration",
                exception: ex
            );
        }
    }

    public async Task InitAsync(string connectionString) {
        var factory = new SqlServerIdentityDbContextFactory(o => o.UseSqlServer(connectionString));
        context = factory.CreateDbContext();
        await Task.CompletedTask;
    }
    public void Dispose() {
        context?.Dispose();
        context = null;
    }
}
