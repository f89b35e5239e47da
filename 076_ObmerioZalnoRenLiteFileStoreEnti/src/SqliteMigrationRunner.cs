/*
 * Wires SQLite support for the file store into an Autofac container and supplies the parts that
 * build and migrate its context. The module always registers the migration service, and registers
 * one shared context factory only when the host's current provider is Sqlite. The design-time
 * factory builds contexts for EF tools from environment or JSON settings, or at runtime from a
 * caller's delegate. The migration service needs InitAsync before MigrateAsync; InitAsync creates
 * its context through that factory, and Dispose releases it.
 */
namespace Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.Sqlite
{
    using Autofac;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Design;
    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.Logging;
    using Obmerio.Core;
    using Obmerio.Core.Common;
    using Obmerio.Core.Data;
    using Obmerio.EntityFrameworkCore.Generic;
    using Obmerio.EntityFrameworkCore.Sqlite;
    using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
    using System;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;

    public class FileStoreEntityFrameworkCoreSqliteModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // Per-dependency lifetime gives every resolve its own service and so its own context
            // field, which means each caller must run InitAsync itself.
            builder.RegisterType<SqliteFileStoreMigrationService>()
                .As<IMigrationService>()
                .InstancePerDependency();

            if (HostManager.CurrentProviderName == "Sqlite")
            {
                // The current database's connection string goes through the shared resolver
                // together with the app info, so the context gets the resolved form rather than
                // the raw setting.
                var s = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
                var cs = Obmerio.EntityFrameworkCore.Sqlite.SqliteConnectionStringResolver.Resolve(s.connectionString, HostManager.AppInfo);
                var factory = new FileStoreDbContextFactory(o =>
                {
                    // UseSqlite runs first and its builder is then passed to the internal id
                    // generation helper, so contexts from this factory get both the SQLite
                    // provider and that id generation.
                    Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.SqliteInternalIdValueGeneration.UseZalnoRenInternalIdGeneration(
                        o.UseSqlite(cs));
                });
               // The same factory instance backs both registrations, so either lookup returns one
               // shared object.
               builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
               builder.RegisterInstance(factory).As<IGenericDbContextFactory<FileStoreDbContext>>().SingleInstance();
            }
        }
    }

    public class SqliteFileStoreDbContext : FileStoreDbContext
    {
        public SqliteFileStoreDbContext(DbContextOptions<SqliteFileStoreDbContext> options)
            : base(options)
        {
        }
    }

    // Design-time factory for EF tools to create SqliteFileStoreDbContext
    public class SqliteFileStoreDbContextFactory : ISqliteFileStoreDbContextFactory, IGenericDbContextFactory<SqliteFileStoreDbContext>, IDesignTimeDbContextFactory<SqliteFileStoreDbContext>
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used, and only the runtime
        /// CreateDbContext reads it.
        /// </summary>
        private readonly Action<DbContextOptionsBuilder> _configureDbContext;

        public SqliteFileStoreDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
        {
            _configureDbContext = configureDbContext;
        }

        public SqliteFileStoreDbContextFactory()
        {
        }

        /// <summary>
        /// Used by EF tools; args are ignored and the connection string comes from
        /// ResolveConnectionString.
        /// </summary>
        public SqliteFileStoreDbContext CreateDbContext(string[] args)
        {
            // BuildConfiguration runs before the environment variable is checked, so
            // appsettings.json must exist even when the variable is set, or building the
            // configuration throws.
            var connectionString = ResolveConnectionString(BuildConfiguration());
            var options = new DbContextOptionsBuilder<SqliteFileStoreDbContext>().UseSqlite(connectionString).Options;
            return new SqliteFileStoreDbContext(options);
        }

        public SqliteFileStoreDbContext CreateDbContext()
        {
            if (_configureDbContext == null)
            {
                throw new InvalidOperationException("A DbContext configuration delegate must be provided for runtime creation.");
            }

            var optionsBuilder = new DbContextOptionsBuilder<SqliteFileStoreDbContext>();
            _configureDbContext(optionsBuilder);
            return new SqliteFileStoreDbContext(optionsBuilder.Options);
        }

        private static IConfigurationRoot BuildConfiguration()
        {
            // The path is relative to the working directory, so tools must run from a folder that
            // sits beside Obmerio.ZalnoRen.Desktop.
            var basePath = Path.Combine(
                Directory.GetCurrentDirectory(),
                "../Obmerio.ZalnoRen.Desktop/");

            return new ConfigurationBuilder()
                .SetBasePath(basePath)
                .AddJsonFile("appsettings.json", optional: false)
                .Build();
        }

        private static string ResolveConnectionString(IConfiguration configuration)
        {
            // A non-blank environment variable wins, then a non-blank "sqlite" connection string,
            // then a local development file; whitespace-only values count as missing.
            var envValue = Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");
            if (!string.IsNullOrWhiteSpace(envValue))
            {
                return envValue;
            }

            var fromConfig = configuration.GetConnectionString("sqlite");
            if (!string.IsNullOrWhiteSpace(fromConfig))
            {
                return fromConfig;
            }

            return "Data Source=MIRPOSLITE_DEV.db";
        }
    }

    public class SqliteFileStoreMigrationService : IMigrationService, IDisposable
    {
        private DbContext? context;

        /// <summary>
        /// The logger factory and the logger are both fetched from the host again on every access.
        /// </summary>
        private ILoggerFactory _loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();
        private ILogger _logger => _loggerFactory.CreateLogger<SqliteFileStoreMigrationService>();
        public SqliteFileStoreMigrationService()
        {
        }
        
        /// <summary>
        /// Reports UnknownContext before InitAsync and after Dispose, otherwise the concrete
        /// context type's name.
        /// </summary>
        public string ContextName => context?.GetType().Name ?? "UnknownContext";
        public string ProviderName => "Sqlite";
        public async Task<ServiceResponse<string[]>> MigrateAsync()
        {
            if (context == null)
                throw new InvalidOperationException("Context is not initialized. Call InitAsync first.");

            return await MigrateDbContext(context);
        }

        /// <summary>
        /// Creates the context from the given connection string
        /// </summary>
        public async Task InitAsync(string connectionString)
        {
            var appInfo = HostManager.GetRequiredService<IAppInfo>();
            var connStr = Obmerio.EntityFrameworkCore.Sqlite.SqliteConnectionStringResolver.Resolve(connectionString, appInfo);

            // Unlike the module's factory, this delegate applies only UseSqlite, without the
            // internal id generation helper.
            var factory = new SqliteFileStoreDbContextFactory(o => o.UseSqlite(connStr));
            context = factory.CreateDbContext();
            await Task.CompletedTask;
        }

        private async Task<ServiceResponse<string[]>> MigrateDbContext(DbContext context)
        {
            // Declared outside the try so the failure response can carry whatever list was read;
            // if listing itself fails, it stays empty.
            string[] pendingMigrations = Array.Empty<string>();
            try
            {
                var list = await context.Database.GetPendingMigrationsAsync();
                pendingMigrations = list.ToArray();

                if (pendingMigrations.Any())
                {
                    _logger.LogInformation("Applying {Count} pending migrations...", pendingMigrations.Length);
                    await context.Database.MigrateAsync();
                    _logger.LogInformation("Migrations applied successfully.");
                    return ServiceResponseBuilder.Success(
                        data: pendingMigrations,
                        message: "Migrations applied successfully.");
                }
                else
                {
                    _logger.LogInformation("No pending migrations found.");
                    return ServiceResponseBuilder.Success(
                        data: Array.Empty<string>(),
                        message: "No pending migrations found.");
                }
            }
            catch (Exception ex)
            {
                // With three pending migrations and a failure inside MigrateAsync, the response
                // reports failure but still lists all three names, whether or not some were
                // applied.
                return ServiceResponseBuilder.FromResult(
                    data: pendingMigrations,
                    isSuccess: false,
                    message: "Error during SQLite migration",
                    exception: ex);
            }
        }

        public void Dispose()
        {
            context?.Dispose();
            // Nulling the field makes a later MigrateAsync throw until InitAsync runs again,
            // instead of using a disposed context.
            context = null;
        }
    }
}
