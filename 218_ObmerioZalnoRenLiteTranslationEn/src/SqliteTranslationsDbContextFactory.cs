using System;
using System.IO;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.Sqlite
{
    public class SqliteTranslationsDbContextFactory : ISqliteTranslationsDbContextFactory,
        IGenericDbContextFactory<SqliteTranslationsDbContext>,
        IDesignTimeDbContextFactory<SqliteTranslationsDbContext>
    {
        /// <summary>
        /// Null when the parameterless constructor is used; only the design-time path works in that
        /// case.
        /// </summary>
        private readonly Action<DbContextOptionsBuilder>? _configureDbContext;

        /// <summary>
        /// Runtime constructor taking the options configuration delegate.
        /// </summary>
        public SqliteTranslationsDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
        {
            _configureDbContext = configureDbContext;
        }

        /// <summary>
        /// Parameterless constructor required by EF Core design-time tools.
        /// </summary>
        public SqliteTranslationsDbContextFactory()
        {
        }

        /// <inheritdoc />
        public SqliteTranslationsDbContext CreateDbContext(string[] args)
        {
            // Design-time path: reads configuration and ignores args and the runtime delegate.
            var config = BuildConfiguration();
            var connectionString = ResolveConnectionString(config);

            var builder = new DbContextOptionsBuilder<SqliteTranslationsDbContext>();
            // Only the connection string is applied here, unlike the module's runtime options,
            // which also add internal id generation.
            builder.UseSqlite(connectionString);

            return new SqliteTranslationsDbContext(builder.Options);
        }

        public SqliteTranslationsDbContext CreateDbContext()
        {
            // Throws when the instance came from the parameterless constructor, since no runtime
            // options exist then.
            if (_configureDbContext == null)
            {
                throw new InvalidOperationException("A DbContext configuration delegate must be provided for runtime creation.");
            }

            var builder = new DbContextOptionsBuilder<SqliteTranslationsDbContext>();
            _configureDbContext.Invoke(builder);

            return new SqliteTranslationsDbContext(builder.Options);
        }

        /// <summary>
        /// Builds an IConfiguration from the Obmerio.ZalnoRen.Desktop/appsettings.json.
        /// </summary>
        private static IConfigurationRoot BuildConfiguration()
        {
            // Relative to the current directory, so tools must be run from a sibling project
            // folder of the desktop app or the file is not found.
            var basePath = Path.Combine(
                Directory.GetCurrentDirectory(),
                "../Obmerio.ZalnoRen.Desktop/");

            return new ConfigurationBuilder()
                .SetBasePath(basePath)
                .AddJsonFile("appsettings.json", optional: false, reloadOnChange: false)
                .Build();
        }

        /// <summary>
        /// Resolves the connection string using the highest-priority source available.
        /// Priority: ZALNOREN_CONNECTIONSTRING environment variable
        ///           "sqlite" connection string from the configuration
        ///           Fallback: Data Source=MIRPOSLITE_DEV.db
        /// </summary>
        private static string ResolveConnectionString(IConfiguration configuration)
        {
            // 1. Environment variable takes top priority
            var fromEnv = Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");
            // Whitespace-only values count as unset and fall through to the next source.
            if (!string.IsNullOrWhiteSpace(fromEnv))
                return fromEnv;

            // 2. Named "sqlite" connection string from appsettings
            var fromConnStr = configuration.GetConnectionString("sqlite");
            if (!string.IsNullOrWhiteSpace(fromConnStr))
                return fromConnStr;

            // 3. Hard fallback - SQLITE DEV DATABASE
            return "Data Source=MIRPOSLITE_DEV.db";
        }
    }
}
