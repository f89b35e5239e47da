/*
 * Builds PostgreSqlFileStoreDbContext instances in two ways. The string-array overload resolves a
 * connection string from the environment, a JSON config file or a built-in local default, and
 * configures Npgsql with it. The parameterless overload instead applies a delegate supplied at
 * construction, which is how the migration service creates its context.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;
using System.IO;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using System;

namespace Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.PostgreSql {

    public class PostgreSqlFileStoreDbContextFactory : IPostgreSqlFileStoreDbContextFactory {
        private readonly Action<DbContextOptionsBuilder>? _configureDbContext;

        public PostgreSqlFileStoreDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext) {
            _configureDbContext = configureDbContext;
        }

        /// <summary>
        /// Leaves the delegate null, so only the string-array overload works; the parameterless
        /// CreateDbContext throws.
        /// </summary>
        public PostgreSqlFileStoreDbContextFactory() {
        }

        /// <summary>
        /// args is not read; the options hold only the Npgsql connection and add no interceptors.
        /// </summary>
        public PostgreSqlFileStoreDbContext CreateDbContext(string[] args) {
            string connectionString = ResolveConnectionString(BuildConfiguration());

            DbContextOptionsBuilder<PostgreSqlFileStoreDbContext> optionsBuilder =
                new DbContextOptionsBuilder<PostgreSqlFileStoreDbContext>();

            optionsBuilder.UseNpgsql(connectionString);

            return new PostgreSqlFileStoreDbContext(optionsBuilder.Options);
        }

        public PostgreSqlFileStoreDbContext CreateDbContext() {
            if (_configureDbContext == null) {
                throw new InvalidOperationException("A DbContext configuration delegate must be provided for runtime creation.");
            }

            DbContextOptionsBuilder<PostgreSqlFileStoreDbContext> optionsBuilder =
                new DbContextOptionsBuilder<PostgreSqlFileStoreDbContext>();

            _configureDbContext(optionsBuilder);

            return new PostgreSqlFileStoreDbContext(optionsBuilder.Options);
        }

        /// <summary>
        /// The base path is relative to the current working directory: one level up, then
        /// Obmerio.ZalnoRen.Desktop. The file is required, so Build throws if appsettings.json is
        /// absent there.
        /// </summary>
        private static IConfigurationRoot BuildConfiguration() {
            return new ConfigurationBuilder()
                .SetBasePath(Path.Combine(Directory.GetCurrentDirectory(),"../Obmerio.ZalnoRen.Desktop/"))
                .AddJsonFile("appsettings.json", optional: false)
                .Build();
        }

        /// <summary>
        /// Precedence is environment variable, then the "Default" connection string, then the fixed
        /// fallback. A value of only spaces counts as missing, e.g. ZALNOREN_CONNECTIONSTRING="  "
        /// falls through to the config.
        /// </summary>
        private static string ResolveConnectionString(IConfiguration configuration) {
            string? fromEnv = Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");
            if (!string.IsNullOrWhiteSpace(fromEnv)) {
                return fromEnv;
            }

            string? fromConfig = configuration.GetConnectionString("Default");
            if (!string.IsNullOrWhiteSpace(fromConfig)) {
                return fromConfig;
            }

            return "Host=localhost;Port=5432;Database=mirposlite_dev;Username=postgres;Password=postgres";
        }
    }
}
