/*
 * Applies pending EF Core migrations to a SQL Server database for the e-invoice context. InitAsync
 * must run first: it builds a context from the given connection string through
 * SqlServerEInvoiceDbContextFactory and stores it. MigrateAsync then reads the pending migrations,
 * applies them and returns their names in a ServiceResponse. Dispose releases the stored context
 * and clears it, so a later MigrateAsync throws until InitAsync runs again.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.SqlServer;

public class SqlServerEInvoiceMigrationService : IMigrationService, IDisposable
{
    private DbContext? context;
    /// <summary>
    /// This is resolved from the host on every access, so logging needs HostManager's services to
    /// be available when migrations run.
    /// </summary>
    private Microsoft.Extensions.Logging.ILoggerFactory _loggerFactory =>
        HostManager.GetRequiredService<Microsoft.Extensions.Logging.ILoggerFactory>();

    private Microsoft.Extensions.Logging.ILogger _logger =>
        Microsoft.Extensions.Logging.LoggerFactoryExtensions.CreateLogger<SqlServerEInvoiceMigrationService>(
            _loggerFactory);

    /// <summary>
    /// Falls back to "UnknownContext" before InitAsync and after Dispose.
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
        SqlServerEInvoiceDbContextFactory factory =
            new(dbContextOptionsBuilder => dbContextOptionsBuilder.UseSqlServer(connectionString));

        context = factory.CreateDbContext();
        await Task.CompletedTask;
    }

    private async Task<ServiceResponse<string[]>> MigrateDbContext(DbContext context)
    {
        // Declared outside the try so the failure response can carry the names read before
        // MigrateAsync failed. If reading the list itself fails, the array stays empty.
        string[] pendingMigrations = [];

        try
        {
            IEnumerable<string> pending = await context.Database.GetPendingMigrationsAsync();
            pendingMigrations = pending.ToArray();

            if (pendingMigrations.Any())
            {
                _logger.LogInformation("Applying {Count} pending migrations...", pendingMigrations.Length);
                await context.Database.MigrateAsync();
                _logger.LogInformation("Migrations applied successfully.");
                return ServiceResponseBuilder.Success(
                    pendingMigrations,
                    message: "Migrations applied successfully.");
            }

            _logger.LogInformation("No pending migrations found.");
            return ServiceResponseBuilder.Success(
                Array.Empty<string>(),
                message: "No pending migrations found.");
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromResult(
                pendingMigrations,
                isSuccess: false,
                message: "Error during SQL Server migration",
                ex);
        }
    }

    public void Dispose()
    {
        context?.Dispose();
        context = null;
    }
}
