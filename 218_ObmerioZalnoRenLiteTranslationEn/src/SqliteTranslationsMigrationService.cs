/*
 * Applies pending EF Core migrations for the translations schema on SQLite and reports the outcome
 * as a ServiceResponse. Callers must call InitAsync, which builds the context from a resolved
 * connection string, before MigrateAsync; otherwise MigrateAsync throws. Dispose releases the
 * context and returns the service to that uninitialized state.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Sqlite;

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.Sqlite
{
    public class SqliteTranslationsMigrationService : IMigrationService, IDisposable
    {
        private DbContext? context;

        /// <summary>
        /// Both properties resolve from the host on every access, so each log call creates a fresh
        /// logger and nothing is cached.
        /// </summary>
        private ILoggerFactory _loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();
        private ILogger _logger => _loggerFactory.CreateLogger<SqliteTranslationsMigrationService>();
        /// <summary>
        /// Before InitAsync, or after Dispose, this reports "UnknownContext".
        /// </summary>
        public string ContextName => context?.GetType().Name ?? "UnknownContext";
        public string ProviderName => "Sqlite";

        public async Task<ServiceResponse<string[]>> MigrateAsync()
        {
            if (context == null)
                throw new InvalidOperationException("Context is not initialized. Call InitAsync first.");

            return await MigrateDbContext(context);
        }

        public async Task InitAsync(string connectionString)
        {
            var appInfo = HostManager.GetRequiredService<IAppInfo>();
            var connStr = SqliteConnectionStringResolver.Resolve(connectionString, appInfo);

            var dbContextFactory = new SqliteTranslationsDbContextFactory(o => o.UseSqlite(connStr));
            this.context = dbContextFactory.CreateDbContext();
            // No real asynchronous work happens here; the context is built synchronously.
            await Task.CompletedTask;
        }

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
                    // On success the response carries the names of the migrations that were just
                    // applied.
                    return ServiceResponseBuilder.Success(pendingMigrations, "Migrations applied successfully.");
                }
                else
                {
                    _logger.LogInformation("No pending migrations found.");
                }

                return ServiceResponseBuilder.Success(Array.Empty<string>(), "No pending migrations found.");
            }
            catch (Exception ex)
            {
                // pendingMigrations is empty if listing the migrations failed, and holds the full
                // list if applying them failed, so the caller can see which migrations were
                // attempted.
                return ServiceResponseBuilder.FromResult(
                    pendingMigrations,
                    false,
                    "Error during SQLite migration",
                    ex
                );
            }
        }

        public void Dispose()
        {
            context?.Dispose();
            // Clearing the field makes a later MigrateAsync throw instead of using a disposed
            // context.
            context = null;
        }
    }
}
