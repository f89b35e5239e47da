/*
 * Creates SQL Server bulk short message contexts by two paths. The parameterless CreateDbContext
 * applies a delegate supplied at construction, while CreateDbContext(string[]) ignores its
 * arguments and takes the connection string from the environment, a JSON file or a built-in
 * default. Only the one-argument constructor sets the delegate, so an instance made with the
 * parameterless constructor can serve only the string-array overload.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore;
using System;
using System.IO;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.SqlServer
{
    public class SqlServerBulkShortMessagesDbContextFactory :
        ISqlServerBulkShortMessagesDbContextFactory,
        IGenericDbContextFactory<SqlServerBulkShortMessagesDbContext>,
        IDesignTimeDbContextFactory<SqlServerBulkShortMessagesDbContext>
    {
        private readonly Action<DbContextOptionsBuilder>? _configureDbContext;

        // ✅ REQUIRED for runtime DI registration (RegisterInstance)
        public SqlServerBulkShortMessagesDbContextFactory(
            Action<DbContextOptionsBuilder> configureDbContext)
        {
            _configureDbContext = configureDbContext;
        }

        // ✅ REQUIRED for design-time (dotnet ef)
        public SqlServerBulkShortMessagesDbContextFactory()
        {
        }

        public SqlServerBulkShortMessagesDbContext CreateDbContext(string[] args)
        {
            var configuration = BuildConfiguration();
            var connectionString = ResolveConnectionString(configuration);

            var optionsBuilder =
                new DbContextOptionsBuilder<SqlServerBulkShortMessagesDbContext>();

            optionsBuilder.UseSqlServer(connectionString);

            return new SqlServerBulkShortMessagesDbContext(
                optionsBuilder.Options);
        }

        public SqlServerBulkShortMessagesDbContext CreateDbContext()
        {
            // Guards instances built without a delegate, since the options would otherwise carry
            // no provider or connection string.
            if (_configureDbContext == null)
            {
                throw new InvalidOperationException(
                    "A DbContext configuration delegate must be provided for runtime creation.");
            }

            var optionsBuilder =
                new DbContextOptionsBuilder<SqlServerBulkShortMessagesDbContext>();

            _configureDbContext(optionsBuilder);

            return new SqlServerBulkShortMessagesDbContext(
                optionsBuilder.Options);
        }

        private static IConfigurationRoot BuildConfiguration()
        {
            // The path is relative to the working directory, so appsettings.json must sit in the
            // sibling desktop project folder, and a missing file throws because optional is false.
            const string projectPath = "../Obmerio.ZalnoRen.Desktop/";

            return new ConfigurationBuilder()
                .SetBasePath(Path.Combine(Directory.GetCurrentDirectory(), projectPath))
                .AddJsonFile("appsettings.json", optional: false)
                .Build();
        }

        private static string ResolveConnectionString(IConfiguration configuration)
        {
            // Precedence is a non-blank ZALNOREN_CONNECTIONSTRING variable first, then a non-blank
            // "Default" connection string from configuration, then the fixed fallback below.
            // Whitespace-only values are skipped.
            var envCs = Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");
            if (!string.IsNullOrWhiteSpace(envCs))
                return envCs;

            var configuredCs = configuration.GetConnectionString("Default");
            if (!string.IsNullOrWhiteSpace(configuredCs))
                return configuredCs;

            return "Server=localhost;Database=MIRPOSLITE_DEV;Trusted_Connection=True;TrustServerCertificate=True";
        }
    }
}
