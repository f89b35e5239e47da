/*
 * Creates SqlServerEInvoiceDbContext instances in two ways. At runtime it uses a configuration
 * delegate given to the constructor. At design time, EF Core tooling calls
 * CreateDbContext(string[]), which resolves a connection string from an environment variable, then
 * appsettings.json, then a fixed LocalDB default. The parameterless constructor serves that
 * tooling path, and calling the parameterless CreateDbContext on an instance built that way
 * throws.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.SqlServer;

public class SqlServerEInvoiceDbContextFactory : ISqlServerEInvoiceDbContextFactory,
    IGenericDbContextFactory<SqlServerEInvoiceDbContext>,
    IDesignTimeDbContextFactory<SqlServerEInvoiceDbContext>
{
    private readonly Action<DbContextOptionsBuilder>? _configureDbContext;

    public SqlServerEInvoiceDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    public SqlServerEInvoiceDbContextFactory()
    {
    }

    public SqlServerEInvoiceDbContext CreateDbContext()
    {
        // This is null only when the parameterless constructor was used.
        if (_configureDbContext == null)
        {
            throw new InvalidOperationException(
                "A DbContext configuration delegate must be provided for runtime creation.");
        }

        DbContextOptionsBuilder<SqlServerEInvoiceDbContext> builder = new();
        _configureDbContext(builder);
        return new SqlServerEInvoiceDbContext(builder.Options);
    }

    /// <summary>
    /// The args value is ignored. Configuration is built before the environment variable is
    /// checked, so a missing appsettings.json throws even when ZALNOREN_CONNECTIONSTRING is set.
    /// </summary>
    public SqlServerEInvoiceDbContext CreateDbContext(string[] args)
    {
        IConfigurationRoot configuration = BuildConfiguration();
        string connectionString = ResolveConnectionString(configuration);

        DbContextOptionsBuilder<SqlServerEInvoiceDbContext> builder = new DbContextOptionsBuilder<SqlServerEInvoiceDbContext>()
            .UseSqlServer(connectionString);

        return new SqlServerEInvoiceDbContext(builder.Options);
    }

    private static IConfigurationRoot BuildConfiguration()
    {
        // The base path is relative to the working directory, so tooling must run from a sibling
        // folder of Obmerio.ZalnoRen.Desktop, and a missing appsettings.json throws.
        return new ConfigurationBuilder()
            .SetBasePath(Path.Combine(Directory.GetCurrentDirectory(), "../Obmerio.ZalnoRen.Desktop/"))
            .AddJsonFile("appsettings.json", optional: false)
            .Build();
    }

    /// <summary>
    /// A non-blank ZALNOREN_CONNECTIONSTRING wins. Otherwise "mssql" is used, then "sqlserver".
    /// Because ?? skips only null, a blank "mssql" value is not replaced by "sqlserver" and falls
    /// through to the LocalDB default.
    /// </summary>
    private static string ResolveConnectionString(IConfiguration configuration)
    {
        string? envConnection = Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");
        if (!string.IsNullOrWhiteSpace(envConnection))
        {
            return envConnection;
        }

        string? connection = configuration.GetConnectionString("mssql") ??
                             configuration.GetConnectionString("sqlserver");
        if (!string.IsNullOrWhiteSpace(connection))
        {
            return connection;
        }

        return
            "Server=(localdb)\\mssqllocaldb;Database=MIRPOSLITE_DEV;Trusted_Connection=True;MultipleActiveResultSets=true";
    }
}
