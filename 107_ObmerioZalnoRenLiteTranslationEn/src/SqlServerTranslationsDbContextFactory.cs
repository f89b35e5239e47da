/*
 * Builds SqlServerTranslationsDbContext instances in two ways. The parameterless constructor with
 * CreateDbContext(string[]) serves EF Core design-time tools, which take the connection string
 * from an environment variable, then from a sibling desktop project's appsettings.json, then from
 * a LocalDB fallback. The delegate constructor with the parameterless CreateDbContext serves
 * runtime code and applies options supplied by the caller. That overload throws if the factory was
 * built without a delegate.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;
namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.SqlServer;

public interface ISqlServerTranslationsDbContextFactory
    : IDesignTimeDbContextFactory<SqlServerTranslationsDbContext>
{
    SqlServerTranslationsDbContext CreateDbContext();
}

public class SqlServerTranslationsDbContextFactory : ISqlServerTranslationsDbContextFactory
{
    private readonly Action<DbContextOptionsBuilder> _configureDbContext;

    public SqlServerTranslationsDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    public SqlServerTranslationsDbContextFactory()
    {
    }

    /// <summary>
    /// args are ignored. BuildConfiguration runs first and throws if appsettings.json is missing,
    /// even when the environment variable would have supplied the connection string.
    /// </summary>
    public SqlServerTranslationsDbContext CreateDbContext(string[] args)
    {
        var configuration = BuildConfiguration();
        var connectionString = ResolveConnectionString(configuration);

        var optionsBuilder = new DbContextOptionsBuilder<SqlServerTranslationsDbContext>()
            .UseSqlServer(connectionString);

        return new SqlServerTranslationsDbContext(optionsBuilder.Options);
    }

    public SqlServerTranslationsDbContext CreateDbContext()
    {
        if (_configureDbContext is null)
            throw new InvalidOperationException(
                "A DbContext configuration delegate must be provided for runtime creation.");

        // Options start empty, so the delegate has to choose the provider and connection.
        var optionsBuilder = new DbContextOptionsBuilder<SqlServerTranslationsDbContext>();
        _configureDbContext(optionsBuilder);

        return new SqlServerTranslationsDbContext(optionsBuilder.Options);
    }

    private static IConfigurationRoot BuildConfiguration()
    {
        // The path is relative to the process working directory, so design-time commands must run
        // from a folder that sits beside Obmerio.ZalnoRen.Desktop.
        var configurationBuilder = new ConfigurationBuilder()
            .SetBasePath(Path.Combine(Directory.GetCurrentDirectory(), "../Obmerio.ZalnoRen.Desktop/"))
            .AddJsonFile("appsettings.json", optional: false);

        return configurationBuilder.Build();
    }

    private static string ResolveConnectionString(IConfiguration configuration)
    {
        // Order of precedence: a non-blank ZALNOREN_CONNECTIONSTRING wins, then a non-blank
        // ConnectionStrings:Default; null, empty or whitespace values fall through to the LocalDB
        // string.
        var envConn = Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");
        if (!string.IsNullOrWhiteSpace(envConn))
            return envConn;

        var conn = configuration.GetConnectionString("Default");
        if (!string.IsNullOrWhiteSpace(conn))
            return conn;

        return "Server=(localdb)\\MSSQLLocalDB;Database=MIRPOSLITE_DEV;Trusted_Connection=True;TrustServerCertificate=True";
    }
}
