/*
 * Builds PostgreSQL identity contexts in two ways. Design-time creation reads a connection string
 * from an environment variable, then appsettings.json, then a local default, and ignores the
 * configuration delegate. Runtime creation uses only the delegate passed to the constructor, so an
 * instance made with the parameterless constructor can serve design-time tooling but not runtime
 * callers.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;
using Npgsql.EntityFrameworkCore.PostgreSQL;
using Obmerio.EntityFrameworkCore.Generic;
using System;
using System.IO;

namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.PostgreSql;

public class PostgreSqlIdentityDbContextFactory : IPostgreSqlIdentityDbContextFactory, IDesignTimeDbContextFactory<PostgreSqlIdentityDbContext>, IGenericDbContextFactory<PostgreSqlIdentityDbContext>
{
    /// <summary>
    /// Null when the parameterless constructor was used, which makes the runtime CreateDbContext
    /// throw.
    /// </summary>
    private readonly Action<DbContextOptionsBuilder>? _configureDbContext;

    public PostgreSqlIdentityDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    public PostgreSqlIdentityDbContextFactory()
    {
    }

    /// <summary>
    /// The args array is not read, and the configuration delegate is never applied on this path.
    /// </summary>
    public PostgreSqlIdentityDbContext CreateDbContext(string[] args)
    {
        var configuration = BuildConfiguration();
        var connectionString = ResolveConnectionString(configuration);

        var optionsBuilder = new DbContextOptionsBuilder<PostgreSqlIdentityDbContext>();
        optionsBuilder.UseNpgsql(connectionString);

        return new PostgreSqlIdentityDbContext(optionsBuilder.Options);
    }

    public PostgreSqlIdentityDbContext CreateDbContext()
    {
        if (_configureDbContext is null)
        {
            throw new InvalidOperationException("A DbContext configuration delegate must be provided for runtime creation.");
        }

        var optionsBuilder = new DbContextOptionsBuilder<PostgreSqlIdentityDbContext>();
        _configureDbContext(optionsBuilder);

        return new PostgreSqlIdentityDbContext(optionsBuilder.Options);
    }

    private static IConfigurationRoot BuildConfiguration()
    {
        // The base path is resolved against the process working directory, so it only finds the
        // sibling desktop project when run from a sibling folder. Because the file is not
        // optional, Build throws if appsettings.json is absent there.
        var basePath = Path.Combine(Directory.GetCurrentDirectory(), "../Obmerio.ZalnoRen.Desktop/");
        return new ConfigurationBuilder()
            .SetBasePath(basePath)
            .AddJsonFile("appsettings.json", optional: false)
            .Build();
    }

    private static string ResolveConnectionString(IConfiguration configuration)
    {
        // A non-blank environment variable wins over the settings file, and whitespace-only values
        // fall through to the next source.
        var envConnection = Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");
        if (!string.IsNullOrWhiteSpace(envConnection))
        {
            return envConnection;
        }

        var connection = configuration.GetConnectionString("Default");
        if (!string.IsNullOrWhiteSpace(connection))
        {
            return connection;
        }

        // Reached only when both the environment variable and the "Default" connection string are
        // blank or missing.
        return "Host=localhost;Port=5432;Database=mirposlite_dev;Username=postgres;Password=postgres";
    }
}
