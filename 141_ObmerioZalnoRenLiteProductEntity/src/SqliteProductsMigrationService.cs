/*
 * Applies pending EF Core migrations to a SQLite products database. InitAsync must run first: it
 * resolves the connection string with the app info, builds a SqliteProductsDbContextFactory and
 * keeps the context it creates. MigrateAsync then lists the pending migrations, applies them if
 * there are any, and reports the outcome as a ServiceResponse instead of throwing. Dispose
 * releases the context and clears it, so InitAsync is needed again before the next migration.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Data;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Sqlite;
using Microsoft.Extensions.Logging;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Sqlite;

public class SqliteProductsMigrationService : IMigrationService, IDisposable
    {
        private DbContext? context;
        
        /// <summary>
        /// Both logging properties resolve through HostManager on every read, so nothing is cached
        /// between log calls.
        /// </summary>
        private ILoggerFactory _loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();
        private ILogger<SqliteProductsMigrationService> _logger => _loggerFactory.CreateLogger<SqliteProductsMigrationService>();

        /// <summary>
        /// Reports "UnknownContext" before InitAsync or after Dispose.
        /// </summary>
        public string ContextName => context?.GetType().Name ?? "UnknownContext";
        public string ProviderName => "Sqlite";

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
            var appInfo = HostManager.GetRequiredService<IAppInfo>();
            var connStr = SqliteConnectionStringResolver.Resolve(connectionString, appInfo);
            
            var factory = new SqliteProductsDbContextFactory(o => o.UseSqlite(connStr));
            context = factory.CreateDbContext();
            // All the work is synchronous, and the completed task only satisfies the async
            // signature.
            await Task.CompletedTask;
        }

        private async Task<ServiceResponse<string[]>> MigrateDbContext(DbContext context)
        {
            // It is declared before the try so the catch can return it. If listing the migrations
            // fails, the error response carries an empty array. If applying them fails, it carries
            // the full pending list.
            string[] pendingMigrations = Array.Empty<string>();
            try
            {
                pendingMigrations = (await context.Database.GetPendingMigrationsAsync()).ToArray();
                
                if (pendingMigrations.Any())
                {
                    _logger.LogInformation("Applying {Count} pending migrations...", pendingMigrations.Length);
                    await context.Database.MigrateAsync();
                    _logger.LogInformation("Migrations applied successfully.");
                    
                    return ServiceResponseBuilder.Success(
                        pendingMigrations,
                        $"Migrations applied successfully.");
                }
                
                _logger.LogInformation("No pending migrations found.");
                return ServiceResponseBuilder.Success(
                    Array.Empty<string>(),
                    $"No pending migrations found.");
            }
            catch (Exception ex)
            {
                // The exception goes into the failed response and is not rethrown.
                return ServiceResponseBuilder.FromResult(
                    pendingMigrations,
                    false,
                    "Error during SQLite migration",
                    ex);
            }
        }

        public void Dispose()
        {
            context?.Dispose();
            // Clearing the field makes a later MigrateAsync throw the initialization error instead
            // of using a disposed context, and it makes repeated Dispose calls no-ops.
            context = null;
        }
    }
