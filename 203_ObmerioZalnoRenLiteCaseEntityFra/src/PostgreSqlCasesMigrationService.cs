/*
 * Applies pending EF Core migrations to a PostgreSQL case database and reports their names in a
 * ServiceResponse. Callers must run InitAsync with a connection string before MigrateAsync.
 * InitAsync builds and keeps a context through the runtime factory path, and Dispose releases it
 * and returns the service to its uninitialized state. Migration failures are caught and returned
 * as a failed response rather than thrown.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using System.Linq;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.PostgreSql;

public class PostgreSqlCasesMigrationService
    : IMigrationService, IDisposable
{
    /// <summary>
    /// Set by InitAsync and cleared by Dispose. While it is null, ContextName reports
    /// "UnknownContext".
    /// </summary>
    private DbContext? context;

    /// <summary>
    /// Both properties resolve through HostManager on every access, so each log call creates a
    /// logger and needs the host's services to be available.
    /// </summary>
    private ILoggerFactory _loggerFactory =>
        HostManager.GetRequiredService<ILoggerFactory>();

    private ILogger _logger =>
        _loggerFactory.CreateLogger<
            PostgreSqlCasesMigrationService>();

    public string ContextName =>
        context?.GetType().Name ?? "UnknownContext";

    public string ProviderName => "Npgsql";

    public async Task<ServiceResponse<string[]>>
        MigrateAsync()
    {
        if (context == null)
        {
            throw new InvalidOperationException(
                "Context is not initialized. Call InitAsync first.");
        }

        return await MigrateDbContext(context);
    }

    public async Task InitAsync(
        string connectionString)
    {
        // The delegate applies only UseNpgsql with the given string, without the interceptor that
        // the module's factory adds.
        var factory =
            new PostgreSqlCasesDbContextFactory(
                optionsBuilder =>
                    optionsBuilder.UseNpgsql(
                        connectionString));

        context = factory.CreateDbContext();

        // The work is synchronous; awaiting a completed task only satisfies the async signature.
        await Task.CompletedTask;
    }

    private async Task<ServiceResponse<string[]>>
        MigrateDbContext(DbContext context)
    {
        // Starts empty, so if fetching the pending list throws, the failure response carries no
        // names.
        var pendingMigrations =
            Array.Empty<string>();

        try
        {
            var pending =
                await context.Database
                    .GetPendingMigrationsAsync();

            pendingMigrations =
                pending.ToArray();

            // Example: with two pending migrations, a count of 2 is logged, both are applied in
            // one MigrateAsync call, and their names are returned. With none, an empty array is
            // returned.
            if (pendingMigrations.Any())
            {
                _logger.LogInformation(
                    "Applying {Count} pending migrations...",
                    pendingMigrations.Length);

                await context.Database
                    .MigrateAsync();

                _logger.LogInformation(
                    "Migrations applied successfully.");

                return ServiceResponseBuilder.Success(
                    pendingMigrations,
                    "Migrations applied successfully.");
            }

            _logger.LogInformation(
                "No pending migrations found.");

            return ServiceResponseBuilder.Success(
                Array.Empty<string>(),
                "No pending migrations found.");
        }
        catch (Exception ex)
        {
            // If MigrateAsync throws, the names already fetched are returned with the exception
            // and a false success flag.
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
        context = null;
    }
}
