/*
 * Builds SqlServerProductsDbContext in two ways. Design-time CreateDbContext(args) ignores its
 * arguments and reads appsettings.json to pick a connection string. Runtime CreateDbContext() runs
 * the options delegate given to the constructor. A factory made with the parameterless constructor
 * can only serve design-time creation.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.SqlServer;

public class SqlServerProductsDbContextFactory : ISqlServerProductsDbContextFactory, IDesignTimeDbContextFactory<SqlServerProductsDbContext>
{
    private readonly Action<DbContextOptionsBuilder>? _configureDbContext;

    public SqlServerProductsDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    public SqlServerProductsDbContextFactory() { }

    public SqlServerProductsDbContext CreateDbContext(string[] args)
    {
        var configuration = BuildConfiguration();
        var connectionString = ResolveConnectionString(configuration);
        var optionsBuilder = new DbContextOptionsBuilder<SqlServerProductsDbContext>();
        _ = optionsBuilder.UseSqlServer(connectionString);
        return new SqlServerProductsDbContext(optionsBuilder.Options);
    }

    /// <summary>
    /// Each call returns a new context configured only by the stored delegate.
    /// </summary>
    public SqlServerProductsDbContext CreateDbContext()
    {
        // This is reached when the factory came from the parameterless constructor.
        if (_configureDbContext == null)
            throw new InvalidOperationException("A DbContext configuration delegate must be provided for runtime creation.");

        var optionsBuilder = new DbContextOptionsBuilder<SqlServerProductsDbContext>();
        _configureDbContext(optionsBuilder);
        return new SqlServerProductsDbContext(optionsBuilder.Options);
    }

    private static IConfigurationRoot BuildConfiguration()
    {
        // The path is relative to the process's working directory, so the result depends on where
        // the tool runs. Because the file is not optional, its absence makes Build throw.
        return new ConfigurationBuilder()
            .SetBasePath(Path.Combine(Directory.GetCurrentDirectory(), "../Obmerio.ZalnoRen.Desktop/"))
            .AddJsonFile("appsettings.json", optional: false)
            .Build();
    }

    /// <summary>
    /// The order is the environment variable first, then the "Default" connection string, then a
    /// hard-coded LocalDB string. Null, empty and whitespace-only values are skipped at each step,
    /// so this method never returns an empty result.
    /// </summary>
    private static string ResolveConnectionString(IConfiguration configuration)
    {
        // Check for environment variable first
        var connectionString = Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");

        if (!string.IsNullOrWhiteSpace(connectionString))
            return connectionString;

        // Fall back to configuration
        connectionString = configuration.GetConnectionString("Default");

        if (!string.IsNullOrWhiteSpace(connectionString))
            return connectionString;

        // Final fallback for development
        return "Server=(localdb)\\MSSQLLocalDB;Database=MIRPOSLITE_DEV;Trusted_Connection=True;TrustServerCertificate=True";
    }
}
