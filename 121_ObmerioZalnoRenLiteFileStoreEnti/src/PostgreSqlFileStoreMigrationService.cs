/*
 * Implements IMigrationService for the PostgreSQL file store. InitAsync builds a context from a
 * connection string through the factory's delegate route and keeps it in a field. MigrateAsync
 * then applies pending EF Core migrations to it and returns their names in a ServiceResponse.
 * Calls must run InitAsync before MigrateAsync. Dispose releases the context and clears it, so
 * another InitAsync is needed before migrating again.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.PostgreSql {

    public class PostgreSqlFileStoreMigrationService : IMigrationService {

        private DbContext? context;

        /// <summary>
        /// Resolved from HostManager on every access, and a new logger is created per use; nothing
        /// is cached.
        /// </summary>
        private ILoggerFactory _loggerFactory =>
            HostManager.GetRequiredService<ILoggerFactory>();

        private ILogger _logger =>
            _loggerFactory.CreateLogger<PostgreSqlFileStoreMigrationService>();

        /// <summary>
        /// Gives "UnknownContext" before InitAsync or after Dispose, otherwise
        /// "PostgreSqlFileStoreDbContext".
        /// </summary>
        public string ContextName =>
            context?.GetType().Name ?? "UnknownContext";

        public string ProviderName => "Npgsql";

        public async Task<ServiceResponse<string[]>> MigrateAsync() {
            if (context is null) {
                throw new InvalidOperationException("Context is not initialized. Call InitAsync first.");
            }

            return await MigrateDbContext(context);
        }

        /// <summary>
        /// Runs synchronously and replaces any stored context; the await only satisfies the async
        /// signature.
        /// </summary>
        public async Task InitAsync(string connectionString) {
            PostgreSqlFileStoreDbContextFactory factory = new PostgreSqlFileStoreDbContextFactory(o => {
                o.UseNpgsql(connectionString);
            });
            context = factory.CreateDbContext();
            await Task.CompletedTask;
        }

        /// <summary>
        /// The pending list is read before migrating, so on success it names what was applied, e.g.
        /// two pending give Count 2 and both names. On an exception the response has success false
        /// and carries the list read so far: empty if the pending query failed, full if
        /// MigrateAsync failed.
        /// </summary>
        private async Task<ServiceResponse<string[]>> MigrateDbContext(DbContext context) {
            string[] pendingMigrations = Array.Empty<string>();
            try {
                var migrations = await context.Database.GetPendingMigrationsAsync();
                pendingMigrations = migrations.ToArray();
                if (pendingMigrations.Any()) {
                    _logger.LogInformation("Applying {Count} pending migrations...", pendingMigrations.Length);
                    await context.Database.MigrateAsync();
                    _logger.LogInformation("Migrations applied successfully.");

                    return ServiceResponseBuilder.Success(
                        pendingMigrations,
                        "Migrations applied successfully."
                    );
                } else {
                    _logger.LogInformation("No pending migrations found.");
                    return ServiceResponseBuilder.Success(
                        Array.Empty<string>(),
                        "No pending migrations found."
                    );
                }
            } catch (Exception ex) {
                return ServiceResponseBuilder.FromResult(
                      pendingMigrations,
                      false,
                      "Error during PostgreSQL migration",
                      ex
                );
            }
        }

        /// <summary>
        /// Clearing the field makes a later MigrateAsync throw instead of using a disposed context.
        /// </summary>
        public void Dispose() {
            context?.Dispose();
            context = null;
        }
    }
}
