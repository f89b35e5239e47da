/*
 * Builds SqliteNotesDbContext instances in two ways. At runtime, CreateDbContext() applies the
 * options delegate given to the one-argument constructor. At design time, EF tooling calls
 * CreateDbContext(args), which ignores both the delegate and args and instead reads
 * appsettings.json and the environment to find a connection string. The design-time path
 * configures only UseSqlite.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;
using Obmerio.EntityFrameworkCore.Generic;
using ConfigFiles = System.IO.Path;
using RuntimeDirectory = System.IO.Directory;

namespace Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore.Sqlite;

public class SqliteNotesDbContextFactory :
    ISqliteNotesDbContextFactory,
    IGenericDbContextFactory<SqliteNotesDbContext>,
    IDesignTimeDbContextFactory<SqliteNotesDbContext>
{
    /// <summary>
    /// This is null only when the parameterless constructor was used; in that case the runtime
    /// CreateDbContext refuses to build a context.
    /// </summary>
    private readonly Action<DbContextOptionsBuilder>? _configureDbContext;

    // Constructor for runtime creation with configuration
    public SqliteNotesDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    // Parameterless constructor for design-time tooling
    public SqliteNotesDbContextFactory()
    {
    }

    public SqliteNotesDbContext CreateDbContext(string[] args)
    {
        IConfigurationRoot configuration = BuildConfiguration();
        string connectionString = ResolveConnectionString(configuration);

        DbContextOptions<SqliteNotesDbContext> options =
            new DbContextOptionsBuilder<SqliteNotesDbContext>()
                .UseSqlite(connectionString)
                .Options;

        return new SqliteNotesDbContext(options);
    }


    public SqliteNotesDbContext CreateDbContext()
    {
        if (_configureDbContext == null)
            throw new InvalidOperationException("A DbContext configuration delegate must be provided for runtime creation.");

        DbContextOptionsBuilder<SqliteNotesDbContext> optionsBuilder = new();
        // What the context can do depends entirely on what the delegate configures; no provider or
        // extension is added here.
        _configureDbContext(optionsBuilder);

        return new SqliteNotesDbContext(optionsBuilder.Options);
    }

    private static IConfigurationRoot BuildConfiguration()
    {
        // The path is relative to the current directory, so tooling must run from a sibling folder
        // of Obmerio.ZalnoRen.Desktop; a missing appsettings.json throws because the file is not
        // optional.
        return new ConfigurationBuilder()
            .SetBasePath(ConfigFiles.Combine(
                RuntimeDirectory.GetCurrentDirectory(),
                "../Obmerio.ZalnoRen.Desktop/"))
            .AddJsonFile("appsettings.json", optional: false)
            .Build();
    }

    /// <summary>
    /// Returns the first non-blank source in order. For example, if ZALNOREN_CONNECTIONSTRING is
    /// set to spaces only, it is skipped and the "sqlite" entry under ConnectionStrings is used
    /// instead. If that is also missing or blank, the fixed fallback is returned, so this method
    /// never returns null or blank.
    /// </summary>
    private static string ResolveConnectionString(IConfiguration configuration)
    {
        // 1. Environment variable override (takes precedence)
        string? envConnectionString = Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");
        if (!string.IsNullOrWhiteSpace(envConnectionString))
            return envConnectionString;

        // 2. Appsettings connection string
        string? configConnectionString = configuration.GetConnectionString("sqlite");
        if (!string.IsNullOrWhiteSpace(configConnectionString))
            return configConnectionString;

        // 3. Fallback to development default
        return "Data Source=MIRPOSLITE_DEV.db";
    }
}
