/*
 * Creates PostgreSQL location contexts in two ways. The EF Core design-time path reads a JSON
 * settings file and picks a connection string by precedence. The runtime path applies an options
 * delegate passed in by the caller. Each call builds fresh options and returns a new context,
 * which the caller owns and must dispose. Runtime creation throws when the parameterless
 * constructor was used, so that constructor only serves the design-time path.
 */
using System;
using System.IO;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.PostgreSql;

public class PostgreSqlLocationsDbContextFactory : IPostgreSqlLocationsDbContextFactory, IDesignTimeDbContextFactory<PostgreSqlLocationsDbContext>
{
    /// <summary>
    /// Null when the parameterless constructor was used; only the runtime overload reads it.
    /// </summary>
    private readonly Action<DbContextOptionsBuilder>? _configureDbContext;

    public PostgreSqlLocationsDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    public PostgreSqlLocationsDbContextFactory() { }

    /// <summary>
    /// Ignores args and any stored delegate and applies only the resolved connection string, so no
    /// interceptors are added on this path.
    /// </summary>
    public PostgreSqlLocationsDbContext CreateDbContext(string[] args)
    {
        var configuration = BuildConfiguration();
        var connectionString = ResolveConnectionString(configuration);

        var optionsBuilder = new DbContextOptionsBuilder<PostgreSqlLocationsDbContext>();
        optionsBuilder.UseNpgsql(connectionString);

        return new PostgreSqlLocationsDbContext(optionsBuilder.Options);
    }

    public PostgreSqlLocationsDbContext CreateDbContext()
    {
        if (_configureDbContext == null)
        {
            throw new InvalidOperationException(
                "A DbContext configuration delegate must be provided for runtime creation.");
        }

        var optionsBuilder = new DbContextOptionsBuilder<PostgreSqlLocationsDbContext>();
        _configureDbContext(optionsBuilder);

        return new PostgreSqlLocationsDbContext(optionsBuilder.Options);
    }

    private static IConfigurationRoot BuildConfiguration()
    {
        // The base path is a sibling directory resolved from the process's current working
        // directory, and Build throws if appsettings.json is not found there.
        return new ConfigurationBuilder()
            .SetBasePath(Path.Combine(Directory.GetCurrentDirectory(), "../Obmerio.ZalnoRen.Desktop/"))
            .AddJsonFile("appsettings.json", optional: false)
            .Build();
    }

    /// <summary>
    /// Order of precedence: ZALNOREN_CONNECTIONSTRING, then the "Default" connection string, then a
    /// local development fallback. Blank or whitespace values are skipped.
    /// </summary>
    private static string ResolveConnectionString(IConfiguration configuration)
    {
        var connectionString = Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");
        // For example, a variable that holds only spaces is skipped, and the Default connection
        // string is tried next.
        if (!string.IsNullOrWhiteSpace(connectionString))
        {
            return connectionString;
        }

        var configuredString = configuration.GetConnectionString("Default");
        if (!string.IsNullOrWhiteSpace(configuredString))
        {
            return configuredString;
        }

        return "Host=localhost;Port=5432;Database=mirposlite_dev;Username=postgres;Password=postgres";
    }
}
