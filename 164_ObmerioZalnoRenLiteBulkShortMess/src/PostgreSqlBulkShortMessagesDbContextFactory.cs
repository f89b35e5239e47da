/*
 * Builds PostgreSqlBulkShortMessagesDbContext instances in two ways. The args-taking path, used by
 * design-time tooling, reads settings from a sibling desktop project's appsettings.json and
 * resolves a connection string. The runtime path relies on an options delegate passed to the
 * constructor.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;
using Npgsql.EntityFrameworkCore.PostgreSQL.Infrastructure;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;


namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.PostgreSql;

public class PostgreSqlBulkShortMessagesDbContextFactory : IPostgreSqlBulkShortMessagesDbContextFactory,
    IGenericDbContextFactory<PostgreSqlBulkShortMessagesDbContext>,
    IDesignTimeDbContextFactory<PostgreSqlBulkShortMessagesDbContext>
{
    private readonly Action<DbContextOptionsBuilder>? _configureDbContext;

    public PostgreSqlBulkShortMessagesDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    public PostgreSqlBulkShortMessagesDbContextFactory()
    {
    }

    /// <summary>
    /// Ignores args and any stored delegate, so no interceptors are added here, and the connection
    /// string always comes from ResolveConnectionString.
    /// </summary>
    public PostgreSqlBulkShortMessagesDbContext CreateDbContext(string[] args)
    {
        var configuration = BuildConfiguration();
        var connectionString = ResolveConnectionString(configuration);

        // Create DbContextOptionsBuilder for PostgreSQL
        var optionsBuilder = new DbContextOptionsBuilder<PostgreSqlBulkShortMessagesDbContext>()
            .UseNpgsql(connectionString);

        return new PostgreSqlBulkShortMessagesDbContext(optionsBuilder.Options);
    }

    public PostgreSqlBulkShortMessagesDbContext CreateDbContext()
    {
        // The parameterless constructor leaves the delegate null, so runtime creation fails fast
        // instead of building an unconfigured context.
        if (_configureDbContext is null)
        {
            throw new InvalidOperationException("A DbContext configuration delegate must be provided for runtime creation.");
        }

        var optionsBuilder = new DbContextOptionsBuilder<PostgreSqlBulkShortMessagesDbContext>();
        _configureDbContext(optionsBuilder);
        return new PostgreSqlBulkShortMessagesDbContext(optionsBuilder.Options);
    }


    private static IConfigurationRoot BuildConfiguration()
    {
       
        // The path is relative to the working directory, so the file is found only when the
        // process runs from a sibling folder. The file is required, so a missing one makes Build
        // throw.
        var parentDirectory = Path.Combine(Directory.GetCurrentDirectory(), "../Obmerio.ZalnoRen.Desktop/");
        return new ConfigurationBuilder()
            .SetBasePath(parentDirectory)
            .AddJsonFile("appsettings.json", optional: false)


            .Build();
    }

    /// <summary>
    /// Resolves in order: the ZALNOREN_CONNECTIONSTRING environment variable, then the Default
    /// connection string, then a fixed local fallback. Blank or whitespace-only values are skipped
    /// at each step.
    /// </summary>
    private static string ResolveConnectionString(IConfiguration configuration)
    {
        // First check environment variable (highest priority)
        var envConnectionString = Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");
        if (!string.IsNullOrWhiteSpace(envConnectionString))
        {
            return envConnectionString;
        }

        // Then check configuration
        var configResult = configuration.GetConnectionString("Default");
        if (!string.IsNullOrWhiteSpace(configResult))
        {
            return configResult;
        }
        // return a default connection string 
        return "Host=localhost;Port=5432;Database=mirposlite_dev;Username=postgres;Password=postgres";
    }
}
