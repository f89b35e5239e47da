/*
 * Builds SQLite bulk short message contexts in two ways. The design-time path reads configuration
 * and chooses a connection string in a fixed order of precedence. The runtime path applies a
 * caller-supplied configuration delegate. A factory built with the parameterless constructor can
 * only use the design-time path.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.Sqlite;

public class SqliteBulkShortMessagesDbContextFactory : ISqliteBulkShortMessagesDbContextFactory,
    IGenericDbContextFactory<SqliteBulkShortMessagesDbContext>,
    IDesignTimeDbContextFactory<SqliteBulkShortMessagesDbContext>
{
    /// <summary>
    /// This is null when the parameterless constructor was used.
    /// </summary>
    private readonly Action<DbContextOptionsBuilder> _configureDbContext;

    public SqliteBulkShortMessagesDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    /// <summary>
    /// Used by design-time tooling; the delegate stays null, so runtime CreateDbContext throws.
    /// </summary>
    public SqliteBulkShortMessagesDbContextFactory()
    {
    }

    /// <summary>
    /// The args array is ignored. Only configuration and the environment choose the connection.
    /// </summary>
    public SqliteBulkShortMessagesDbContext CreateDbContext(string[] args)
    {
        var config = BuildConfiguration();
        var connectionString = ResolveConnectionString(config);
        var options = new DbContextOptionsBuilder<SqliteBulkShortMessagesDbContext>()
            .UseSqlite(connectionString)
            .Options;

        return new SqliteBulkShortMessagesDbContext(options);
    }

    public SqliteBulkShortMessagesDbContext CreateDbContext()
    {
        if (_configureDbContext == null)
        {
            throw new InvalidOperationException("A DbContext configuration delegate must be provided for runtime creation.");
        }

        var optionsBuilder = new DbContextOptionsBuilder<SqliteBulkShortMessagesDbContext>();
        _configureDbContext(optionsBuilder);
        return new SqliteBulkShortMessagesDbContext(optionsBuilder.Options);
    }

    private static IConfigurationRoot BuildConfiguration()
    {
        // The path is relative to the working directory, so tooling must run from a sibling folder
        // of Obmerio.ZalnoRen.Desktop. Because the file is not optional, a missing
        // appsettings.json throws.
        return new ConfigurationBuilder()
            .SetBasePath(Path.Combine(Directory.GetCurrentDirectory(), "../Obmerio.ZalnoRen.Desktop/"))
            .AddJsonFile("appsettings.json", optional: false, reloadOnChange: false)
            .Build();
    }

    private static string ResolveConnectionString(IConfiguration configuration)
    {
        // The environment variable wins over appsettings; a blank value falls through.
        var envConnection = Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");
        if (!string.IsNullOrWhiteSpace(envConnection))
        {
            return envConnection;
        }

        var configured = configuration.GetConnectionString("sqlite");
        if (!string.IsNullOrWhiteSpace(configured))
        {
            return configured!;
        }

        // This is the last resort when neither the environment variable nor the "sqlite"
        // connection string is set.
        return "Data Source=MIRPOSLITE_DEV.db";
    }
}
