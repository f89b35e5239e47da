/*
 * Applies pending EF Core migrations to the file-store database on SQL Server. Callers must await
 * InitAsync with a connection string first; it builds the context through
 * SqlServerFileStoreDbContextFactory, and MigrateAsync throws without it. MigrateDbContext lists
 * the pending migrations, applies them if there are any, and wraps the outcome in a
 * ServiceResponse. Errors are reported in that response rather than thrown. Dispose releases the
 * held context and clears it, so InitAsync must run again before the next migration.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.Core.Config;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.SqlServer
{
    public class SqlServerFileStoreMigrationService : IMigrationService, IDisposable
    {
        /// <summary>
        /// The logger factory and the logger are fetched from HostManager again on every access and
        /// are not cached.
        /// </summary>
        private ILoggerFactory _loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();
        private ILogger _logger => _loggerFactory.CreateLogger<SqlServerFileStoreMigrationService>();

        private DbContext? context;
        /// <summary>
        /// Gives the concrete context type name, or UnknownContext before InitAsync and after
        /// Dispose.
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
            var factory = new SqlServerFileStoreDbContextFactory(o =>
            {
                o.UseSqlServer(connectionString);
            });

            context = factory.CreateDbContext();
            // The context is created synchronously; the completed task exists only to fit the
            // async signature.
            await Task.CompletedTask;
        }

        private async Task<ServiceResponse<string[]>> MigrateDbContext(DbContext context)
        {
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

                    // The response lists exactly the migrations just applied; for example, three
                    // pending names give a three-element array.
                    return ServiceResponseBuilder.Success(pendingMigrations,
                        $"Migrations applied successfully.");
                }

                _logger.LogInformation("No pending migrations found.");
                return ServiceResponseBuilder.Success(
                    Array.Empty<string>(), "No pending migrations found.");
            }
            catch (Exception ex)
            {
                // The failure response carries whatever pending list was read before the error,
                // which is empty if listing them was what failed.
                return ServiceResponseBuilder.FromResult(
                     pendingMigrations,
                     false,
                     $"Error during SQL Server migration",
                     ex);
            }
        }

        public void Dispose()
        {
            context?.Dispose();
            context = null;
        }
    }
}
