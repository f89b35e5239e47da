/*
 * Applies pending EF Core migrations to a SQLite campaigns database. InitAsync must run first: it
 * resolves the connection string, builds a context through SqliteCampaignsDbContextFactory and
 * stores it in a field. MigrateAsync reads that field and Dispose releases it. Migration results
 * and failures come back as a ServiceResponse, not as exceptions.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Sqlite;

namespace Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore.Sqlite
{
    public class SqliteCampaignsMigrationService : IMigrationService, IDisposable
    {
        private DbContext? context;
        /// <summary>
        /// The logger factory and the logger are fetched from the host again on every access, not
        /// cached.
        /// </summary>
        private ILoggerFactory _loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();
        private ILogger _logger => _loggerFactory.CreateLogger<SqliteCampaignsMigrationService>();
        /// <summary>
        /// Reports UnknownContext until InitAsync sets the context, and again after Dispose.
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
    
        /// <summary>
        /// All the work here is synchronous, so the returned task is already complete.
        /// </summary>
        public async Task InitAsync(string connectionString)
        {
            var appInfo = HostManager.GetRequiredService<IAppInfo>();
            var connStr = SqliteConnectionStringResolver.Resolve(connectionString, appInfo);
            var factory = new SqliteCampaignsDbContextFactory(o => o.UseSqlite(connStr));
            this.context = factory.CreateDbContext();
            await Task.CompletedTask;
        }
    
        private async Task<ServiceResponse<string[]>> MigrateDbContext(DbContext context)
        {
            // Declared outside the try so the catch can report what was pending. It stays empty if
            // listing the migrations itself throws.
            string[] pendingMigrations = Array.Empty<string>();
        
            try
            {
                var migrations = await context.Database.GetPendingMigrationsAsync();
                pendingMigrations = migrations.ToArray();
            
                // For example, two pending migrations are logged with Count 2, applied together by
                // MigrateAsync, and both names are returned in the success response.
                if (pendingMigrations.Any())
                {
                    _logger.LogInformation("Applying {Count} pending migrations...", pendingMigrations.Length);
                    await context.Database.MigrateAsync();
                    _logger.LogInformation("Migrations applied successfully.");
                    return ServiceResponseBuilder.Success(pendingMigrations, "Migrations applied successfully.");
                }
                else
                {
                    _logger.LogInformation("No pending migrations found.");
                    return ServiceResponseBuilder.Success(Array.Empty<string>(), "No pending migrations found.");
                }
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromResult(pendingMigrations, false, "Error during SQLite migration", ex);
            }
        }
    
        /// <summary>
        /// Nulling the field makes a later MigrateAsync throw until InitAsync is called again.
        /// </summary>
        public void Dispose()
        {
            context?.Dispose();
            context = null;
        }
    }
}
