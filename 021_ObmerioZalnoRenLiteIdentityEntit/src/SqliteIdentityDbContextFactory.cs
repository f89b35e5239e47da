using System;
using System.IO;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.EntityFrameworkCore.Sqlite;

namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.Sqlite;

/// <summary>
/// Identity EF Core SQLite-specific design-time factory for EF Core tools (e.g., migrations).
/// 
/// EF Core tools use this factory to create DbContext instances at design time using the
/// CreateDbContext(string[] args) method. This factory loads configuration from appsettings.json
/// and can also be used at runtime by passing a DbContextOptionsBuilder configuration delegate.
/// 
/// Implements IGenericDbContextFactory and IDesignTimeDbContextFactory to serve:
/// - Runtime: via dependency injection using the configuration delegate
/// - Design-time: via appsettings.json for EF Core tools
/// </summary>
public class SqliteIdentityDbContextFactory : ISqliteIdentityDbContextFactory, IGenericDbContextFactory<SqliteIdentityDbContext>, IDesignTimeDbContextFactory<SqliteIdentityDbContext>
{
    private readonly Action<DbContextOptionsBuilder> _configureDbContext;

    /// <summary>
    /// Initializes a new instance with a runtime configuration delegate for DbContextOptionsBuilder
    /// </summary>
    /// <param name="configureDbContext">Delegate to configure DbContextOptionsBuilder</param>
    public SqliteIdentityDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    /// <summary>
    /// Parameterless constructor for EF Core design-time tools
    /// </summary>
    public SqliteIdentityDbContextFactory()
    {
        // With no delegate only CreateDbContext(string[]) works; the parameterless CreateDbContext
        // throws.
        _configureDbContext = null;
    }


    /// <summary>
    /// Creates a new instance of SqliteIdentityDbContext for EF Core design-time tools (public API).
    /// 
    /// The args passed by the tools are command-line arguments, not the connection string.
    /// The actual connection string is resolved from environment variables or configuration.
    /// </summary>
    /// <param name="args">Command-line arguments passed by EF Core tools - may contain unrelated parameters</param>
    /// <returns>A new instance of SqliteIdentityDbContext</returns>
    public SqliteIdentityDbContext CreateDbContext(string[] args)
    {
        // Configuration is loaded before the environment variable is checked, so appsettings.json
        // must exist even when ZALNOREN_CONNECTIONSTRING is set.
        string connectionString = ResolveConnectionString(BuildConfiguration());

        // Create DbContextOptions directly using UseSqlite with the connection string
        var options = new DbContextOptionsBuilder<SqliteIdentityDbContext>()
            .UseSqlite(connectionString)
            .Options;

        return new SqliteIdentityDbContext(options);
    }

    /// <summary>
    /// Creates a new instance of SqliteIdentityDbContext using the configured delegate (runtime usage)
    /// </summary>
    /// <returns>A new instance of SqliteIdentityDbContext</returns>
    /// <exception cref="InvalidOperationException">Thrown when no configuration delegate is provided</exception>
    public SqliteIdentityDbContext CreateDbContext()
    {
        if (_configureDbContext == null)
        {
            throw new InvalidOperationException(
                "A DbContext configuration delegate must be provided for runtime creation.");
        }

        var optionsBuilder = new DbContextOptionsBuilder<SqliteIdentityDbContext>();
        // The delegate may add any provider or options, and nothing checks that it calls
        // UseSqlite.
        _configureDbContext(optionsBuilder);

        return new SqliteIdentityDbContext(optionsBuilder.Options);
    }

    // ============================================================
    // Private Configuration Resolution Methods
    // ============================================================

    private static IConfigurationRoot BuildConfiguration()
    {
        // The base path is relative to the current working directory, so the tools must be run
        // from a folder next to Obmerio.ZalnoRen.Desktop; the file is not optional and a missing
        // appsettings.json throws here.
        return new ConfigurationBuilder()
            .SetBasePath(Path.Combine(Directory.GetCurrentDirectory(), "../Obmerio.ZalnoRen.Desktop/"))
            .AddJsonFile("appsettings.json", optional: false)
            .Build();
    }

    private static string ResolveConnectionString(IConfiguration configuration)
    {
        // Lookup order is the ZALNOREN_CONNECTIONSTRING environment variable, then the "sqlite"
        // connection string, then a fixed development file; blank or whitespace-only values fall
        // through to the next source.
        string? connectionString = Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");
        if (!string.IsNullOrWhiteSpace(connectionString))
        {
            return connectionString;
        }

        connectionString = configuration.GetConnectionString("sqlite");
        if (!string.IsNullOrWhiteSpace(connectionString))
        {
            return connectionString;
        }

        // A relative Data Source is resolved by SQLite against the process working directory, so
        // this file is created wherever the tools run.
        return "Data Source=MIRPOSLITE_DEV.db";
    }
}
