/*
 * Creates PostgreSQL translation contexts in two ways: at run time from a caller's options
 * delegate, and at design time from a connection string looked up in order. The two paths share
 * nothing but the context type.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.PostgreSql;

/// <summary>
/// Builds translation contexts from a configuration delegate at run time, or from the resolved
/// connection string at design time.
/// </summary>
public class PostgreSqlTranslationsDbContextFactory : IPostgreSqlTranslationsDbContextFactory
{
    /// <summary>
    /// Null when the parameterless constructor was used; the run-time CreateDbContext then refuses
    /// to work.
    /// </summary>
    private readonly Action<DbContextOptionsBuilder>? _configureDbContext;

    public PostgreSqlTranslationsDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    /// <summary>
    /// EF Core design tools build the factory through this constructor, then call
    /// CreateDbContext(args).
    /// </summary>
    public PostgreSqlTranslationsDbContextFactory()
    {
    }

    /// <summary>
    /// Design-time path; args are ignored and the connection comes from the environment, then
    /// appsettings.json, then the local default.
    /// </summary>
    public PostgreSqlTranslationsDbContext CreateDbContext(string[] args)
    {
        var optionsBuilder = new DbContextOptionsBuilder<PostgreSqlTranslationsDbContext>();
        optionsBuilder.UseNpgsql(ResolveConnectionString());
        return new PostgreSqlTranslationsDbContext(optionsBuilder.Options);
    }

    public PostgreSqlTranslationsDbContext CreateDbContext()
    {
        if (_configureDbContext == null)
            throw new InvalidOperationException("A DbContext configuration delegate must be provided for runtime creation.");

        var optionsBuilder = new DbContextOptionsBuilder<PostgreSqlTranslationsDbContext>();
        // The delegate chooses the provider and connection; nothing else is set on the options.
        _configureDbContext(optionsBuilder);
        return new PostgreSqlTranslationsDbContext(optionsBuilder.Options);
    }

    private static string ResolveConnectionString()
    {
        var fromEnv = Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");
        if (!string.IsNullOrWhiteSpace(fromEnv))
            return fromEnv;

        // The path is taken from the current directory, so it depends on where the tools run;
        // optional false makes a missing appsettings.json throw instead of reaching the default
        // below.
        var fromConfig = new ConfigurationBuilder()
            .SetBasePath(Path.Combine(Directory.GetCurrentDirectory(), "../Obmerio.ZalnoRen.Desktop/"))
            .AddJsonFile("appsettings.json", optional: false)
            .Build()
            .GetConnectionString("Default");
        if (!string.IsNullOrWhiteSpace(fromConfig))
            return fromConfig;

        return "Host=localhost;Port=5432;Database=mirposlite_dev;Username=postgres;Password=postgres";
    }
}
