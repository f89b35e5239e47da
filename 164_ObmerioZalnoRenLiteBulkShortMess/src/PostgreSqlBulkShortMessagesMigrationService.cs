/*
 * Applies pending Entity Framework migrations for the bulk short message schema on PostgreSQL and
 * reports them in a ServiceResponse. Callers must run InitAsync with a connection string before
 * MigrateAsync, which otherwise throws. The created context is held until Dispose releases it.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Microsoft.Extensions.Logging;

using Microsoft.EntityFrameworkCore.Infrastructure;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.PostgreSql;

public class PostgreSqlBulkShortMessagesMigrationService : IMigrationService, IDisposable
{
    private DbContext? context;
    /// <summary>
    /// Both logger properties resolve from the host on every access rather than being cached.
    /// </summary>
    private ILoggerFactory _loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();
    private ILogger _logger => _loggerFactory.CreateLogger<PostgreSqlBulkShortMessagesMigrationService>();
    
    /// <summary>
    /// Falls back to UnknownContext until InitAsync has created a context.
    /// </summary>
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
        // Only UseNpgsql is applied here, unlike the module's factory, which also adds the
        // date-time interceptor.
        var factory = new PostgreSqlBulkShortMessagesDbContextFactory(o => o.UseNpgsql(connectionString));
        context = factory.CreateDbContext();

        await Task.CompletedTask;
    }

    private async Task<ServiceResponse<string[]>> MigrateDbContext(DbContext ctx)
    {
        // Starts empty so the catch block can report whatever pending list was read before a
        // failure, or nothing if the query itself threw.
        var pendingMigrations = Array.Empty<string>();

        try
        {
            // Get pending migrations before applying
            pendingMigrations = (await ctx.Database.GetPendingMigrationsAsync()).ToArray();

            if (pendingMigrations.Any())
            {
                _logger.LogInformation("Applying {Count} pending migrations...", pendingMigrations.Length);
                await ctx.Database.MigrateAsync();
                _logger.LogInformation("Migrations applied successfully.");

                return ServiceResponseBuilder.Success(
                    pendingMigrations,
                    "Migrations applied successfully.");
            }
            else
            {
                _logger.LogInformation("No pending migrations found.");

                return ServiceResponseBuilder.Success(
                    Array.Empty<string>(),
                    "No pending migrations found.");
            }
        }
        catch (Exception ex)
        {
            // Exceptions are returned in a failed response rather than rethrown, carrying the
            // names of the migrations that were pending.
            return ServiceResponseBuilder.FromResult(
                pendingMigrations,
                isSuccess: false,
                message: "Error during PostgreSQL migration",
                exception: ex);
        }
    }

    public void Dispose()
    {
        context?.Dispose();
        context = null;
    }
}
