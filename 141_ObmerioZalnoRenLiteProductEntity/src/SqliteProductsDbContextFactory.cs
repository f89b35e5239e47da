using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;
using Obmerio.EntityFrameworkCore.Generic;
using System;
using System.IO;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Sqlite
{
    /// <summary>
    /// DbContext factory for runtime and design-time creation of SqliteProductsDbContext.
    /// Implements IGenericDbContextFactory&lt;SqliteProductsDbContext&gt; and IDesignTimeDbContextFactory&lt;SqliteProductsDbContext&gt;.
    /// </summary>
    public class SqliteProductsDbContextFactory : ISqliteProductsDbContextFactory, IGenericDbContextFactory<SqliteProductsDbContext>, IDesignTimeDbContextFactory<SqliteProductsDbContext>
    {
        /// <summary>
        /// Null only when built by the parameterless constructor; runtime CreateDbContext() depends
        /// on it being set.
        /// </summary>
        private readonly Action<DbContextOptionsBuilder>? _configureDbContext;

        /// <summary>
        /// Constructor for runtime DbContext creation with configuration callback.
        /// Used by dependency injection and runtime scenarios.
        /// </summary>
        public SqliteProductsDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
        {
            _configureDbContext = configureDbContext;
        }

        /// <summary>
        /// Default constructor for design-time DbContext creation.
        /// Used by EF Core migrations (dotnet ef migrations add).
        /// </summary>
        public SqliteProductsDbContextFactory()
        {
            _configureDbContext = null;
        }

        /// <summary>
        /// Creates a SqliteProductsDbContext instance for design-time operations (IDesignTimeDbContextFactory).
        /// Reads configuration from Obmerio.ZalnoRen.Desktop and uses the sqlite connection string.
        /// </summary>
        public SqliteProductsDbContext CreateDbContext(string[] args)
        {
            // Design-time path only; it never reads the runtime callback, so options such as
            // internal ID generation from a runtime delegate are not applied here.
            var configuration = BuildConfiguration();
            var connectionString = ResolveConnectionString(configuration);
            
            var optionsBuilder = new DbContextOptionsBuilder<SqliteProductsDbContext>();
            optionsBuilder.UseSqlite(connectionString);
            
            return new SqliteProductsDbContext(optionsBuilder.Options);
        }

        /// <summary>
        /// Creates a SqliteProductsDbContext instance for runtime operations.
        /// Uses the configuration callback provided in the constructor.
        /// </summary>
        public SqliteProductsDbContext CreateDbContext()
        {
            // A factory made by the parameterless constructor can only serve design-time creation;
            // runtime creation fails fast here.
            if (_configureDbContext == null)
            {
                throw new InvalidOperationException("A DbContext configuration delegate must be provided for runtime creation.");
            }

            var optionsBuilder = new DbContextOptionsBuilder<SqliteProductsDbContext>();
            // The delegate must configure a provider, or EF Core will fail when the context is
            // first used.
            _configureDbContext(optionsBuilder);
            
            return new SqliteProductsDbContext(optionsBuilder.Options);
        }

        /// <summary>
        /// Resolves relative to the current working directory, so design-time tools must run from a
        /// sibling folder of the Desktop project; appsettings.json is required and missing it
        /// throws.
        /// </summary>
        private static IConfigurationRoot BuildConfiguration()
        {
            // Use the Desktop project's configuration as the entry point for design-time
            var desktopBasePath = Path.Combine(Directory.GetCurrentDirectory(), "../Obmerio.ZalnoRen.Desktop/");
            
            return new ConfigurationBuilder()
                .SetBasePath(desktopBasePath)
                .AddJsonFile("appsettings.json", optional: false)
                .Build();
        }

        private static string ResolveConnectionString(IConfiguration configuration)
        {
            // Try environment variable first (for CI/Headless)
            var envConnectionString = Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");
            // Whitespace-only values count as unset and fall through to appsettings.json.
            if (!string.IsNullOrWhiteSpace(envConnectionString))
            {
                return envConnectionString!;
            }

            // Then try appsettings.json
            var connectionString = configuration.GetConnectionString("sqlite");
            
            if (!string.IsNullOrWhiteSpace(connectionString))
            {
                return connectionString;
            }

            // Fallback for local development
            return "Data Source=MIRPOSLITE_DEV.db";
        }
    }
}
