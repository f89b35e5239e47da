/*
 * Applies pending EF Core migrations for the products context on SQL Server. InitAsync must run
 * first: it creates a context through the factory's runtime path and stores it. MigrateAsync lists
 * pending migrations, applies them and returns their names. Any exception from those steps becomes
 * an unsuccessful response rather than being thrown. Dispose releases the context and clears it,
 * so MigrateAsync throws until InitAsync runs again.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.SqlServer;

public class SqlServerProductsMigrationService : IMigrationService, IDisposable
{
    private DbContext? context;
    /// <summary>
    /// These are resolved from the host on every access rather than cached.
    /// </summary>
    private ILoggerFactory _loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();
    private ILogger _logger => _loggerFactory.CreateLogger<SqlServerProductsMigrationService>();

    /// <summary>
    /// This returns "UnknownContext" before InitAsync or after Dispose.
    /// </summary>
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
        var factory = new SqlServerProductsDbContextFactory(o => o.UseSqlServer(connectionString));
        context = factory.CreateDbContext();
        // No asynchronous work happens here; the method completes synchronously.
        await Task.CompletedTask;
    }

    private async Task<ServiceResponse<string[]>> MigrateDbContext(DbContext context)
    {
        // It is set before the try so the catch can report it. If listing pending migrations
        // fails, the error response carries an empty array.
        var pendingMigrations = Array.Empty<string>();

        try
        {
            var pendingEnumerable = await context.Database.GetPendingMigrationsAsync();
            pendingMigrations = pendingEnumerable.ToArray();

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
            return ServiceResponseBuilder.FromResult(
                pendingMigrations,
                false,
                "Error during SQL Server migration",
                ex);
        }
    }

    public void Dispose()
    {
        context?.Dispose();
        context = null;
    }
}
