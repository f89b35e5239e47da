using System;
using System.IO;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Configuration.Json;

namespace Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.Sqlite;

public class SqliteLocationsDbContextFactory :
    ISqliteLocationsDbContextFactory,
    IDesignTimeDbContextFactory<SqliteLocationsDbContext>
{
    /// <summary>
    /// Null when the parameterless constructor is used; only the runtime CreateDbContext overload
    /// needs it.
    /// </summary>
    private readonly Action<DbContextOptionsBuilder>? _configureDbContext;

    public SqliteLocationsDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    public SqliteLocationsDbContextFactory()
    {
    }

    /// <summary>
    /// Design-time entry point; args are ignored and the configuration delegate is not applied
    /// here.
    /// </summary>
    public SqliteLocationsDbContext CreateDbContext(string[] args)
    {
        // Build configuration (design-time only – not used by applications at runtime)
        var configuration = BuildConfiguration();

        // Resolve the connection string: environment variable -> appsettings.json
        // Fallback to a local sqlite file if nothing is found
        var connectionString = ResolveConnectionString(configuration);

        var optionsBuilder = new DbContextOptionsBuilder<SqliteLocationsDbContext>()
            .UseSqlite(connectionString);

        return new SqliteLocationsDbContext(optionsBuilder.Options);
    }

    /// <summary>
    /// Creates the context using the configuration delegate supplied at construction.
    /// </summary>
    public SqliteLocationsDbContext CreateDbContext()
    {
        // Instances built for design-time tooling have no delegate, so runtime creation must fail
        // rather than produce an unconfigured context.
        if (_configureDbContext == null)
        {
            throw new InvalidOperationException(
                "A DbContext configuration delegate must be provided for runtime creation.");
        }

        var options = new DbContextOptionsBuilder<SqliteLocationsDbContext>();
        
        _configureDbContext(options);
        
        return new SqliteLocationsDbContext(options.Options); 
    }

    private static IConfigurationRoot BuildConfiguration()
    {
        // Relative to the working directory, so the tool must run from a sibling folder of the
        // desktop project for the settings file to be found.
        var basePath = Path.Combine(Directory.GetCurrentDirectory(), "../Obmerio.ZalnoRen.Desktop/");

        // The file is required: if it is missing, Build throws before the local fallback can
        // apply.
        return new ConfigurationBuilder()
            .SetBasePath(basePath)
            .AddJsonFile("appsettings.json", optional: false, reloadOnChange: false)
            .Build();
    }

    private static string ResolveConnectionString(IConfiguration configuration)
    {
        // 1st priority: environment variable
        var envConnectionString =
            Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");

        // Whitespace-only values are treated as unset and fall through to the next source.
        if (!string.IsNullOrWhiteSpace(envConnectionString))
        {
            return envConnectionString;
        }

        // 2nd priority: appsettings.json ConnectionStrings "sqlite" entry
        var jsonConnectionString =
            configuration.GetConnectionString("sqlite"); 

        if (!string.IsNullOrWhiteSpace(jsonConnectionString))
        {
            return jsonConnectionString;
        }

        // 3rd / fallback: always create a local file, never throw
        return "Data Source=MIRPOSLITE_DEV.db";
    }
}
