/*
 * Applies pending EF Core migrations for the SQL Server bulk short message context and reports the
 * outcome as a service response instead of throwing. InitAsync must run first to create and hold
 * the context. MigrateAsync then uses that context, and Dispose releases it and clears the field.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.SqlServer
{
    public class SqlServerBulkShortMessagesMigrationService : IMigrationService, IDisposable
    {
        private DbContext? context;

        /// <summary>
        /// Both the logger factory and the logger are resolved from the host on every access, not
        /// cached.
        /// </summary>
        private Microsoft.Extensions.Logging.ILoggerFactory _loggerFactory { get => HostManager.GetRequiredService<Microsoft.Extensions.Logging.ILoggerFactory>(); }
        private Microsoft.Extensions.Logging.ILogger _logger => _loggerFactory.CreateLogger<SqlServerBulkShortMessagesMigrationService>();

        /// <summary>
        /// Reports the concrete context type name, or "UnknownContext" before InitAsync or after
        /// Dispose.
        /// </summary>
        public string ContextName => context?.GetType().Name ?? "UnknownContext";
        public string ProviderName => "MsSql";

        public async Task<ServiceResponse<string[]>> MigrateAsync()
        {
            if (context == null)
                throw new InvalidOperationException("Context is not initialized. Call InitAsync first.");

            return await MigrateDbContext(context);
        }

        public async Task InitAsync(string connectionString)
        {
            // Build factory and create a context instance
            var runtimeFactory = new SqlServerBulkShortMessagesDbContextFactory(o => o.UseSqlServer(connectionString));
            context = runtimeFactory.CreateDbContext();

            await Task.CompletedTask;
        }

        private async Task<ServiceResponse<string[]>> MigrateDbContext(DbContext ctx)
        {
            // Declared outside the try so the failure response can include the pending list when
            // it was read before the error. If reading the list itself failed, it stays empty.
            var pendingMigrations = Array.Empty<string>();

            try
            {
                var pending = await ctx.Database.GetPendingMigrationsAsync();
                pendingMigrations = pending.ToArray();

                if (pendingMigrations.Any())
                {
                    _logger.LogInformation("Applying {Count} pending migrations...", pendingMigrations.Length);

                    await ctx.Database.MigrateAsync();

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
                    isSuccess: false,
                    message: "Error during SQL Server migration",
                    exception: ex);
            }
        }

        public void Dispose()
        {
            context?.Dispose();
            // Clearing the field makes a later MigrateAsync throw the not-initialized error rather
            // than use a disposed context.
            context = null;
        }
    }
}
