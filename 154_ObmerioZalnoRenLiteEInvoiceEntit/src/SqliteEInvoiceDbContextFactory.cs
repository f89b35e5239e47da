/*
 * Creates SqliteEInvoiceDbContext instances in two ways. One path is for EF Core design-time
 * tools, which read the connection string from the desktop project's appsettings.json or the
 * environment. The other is for runtime code, which supplies its own options delegate through the
 * constructor. The two paths are independent, so the delegate plays no part in design-time
 * creation.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.Sqlite;

public class SqliteEInvoiceDbContextFactory : ISqliteEInvoiceDbContextFactory,
    IGenericDbContextFactory<SqliteEInvoiceDbContext>,
    IDesignTimeDbContextFactory<SqliteEInvoiceDbContext>
{
    private readonly Action<DbContextOptionsBuilder> _configureDbContext;

    public SqliteEInvoiceDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    /// <summary>
    /// EF design tools can use this constructor, but it leaves the delegate null, so the runtime
    /// CreateDbContext() will throw.
    /// </summary>
    public SqliteEInvoiceDbContextFactory()
    {
    }

    /// <summary>
    /// The args are ignored; only the configuration file and environment decide the connection
    /// string.
    /// </summary>
    public SqliteEInvoiceDbContext CreateDbContext(string[] args)
    {
        var config = BuildConfiguration();
        var connStr = ResolveConnectionString(config);
        var builder = new DbContextOptionsBuilder<SqliteEInvoiceDbContext>()
            .UseSqlite(connStr);
        return new SqliteEInvoiceDbContext(builder.Options);
    }
    
    public SqliteEInvoiceDbContext CreateDbContext()
    {
        if (_configureDbContext == null)
        {
            throw new InvalidOperationException("A DbContext configuration delegate must be provided for runtime creation.");
        }

        var optionsBuilder = new DbContextOptionsBuilder<SqliteEInvoiceDbContext>();
        _configureDbContext.Invoke(optionsBuilder);
        return new SqliteEInvoiceDbContext(optionsBuilder.Options);
    }

    private static IConfigurationRoot BuildConfiguration()
    {
        // The path is relative to the process working directory, so tools must run from a sibling
        // folder of the desktop project. A missing appsettings.json makes Build throw.
        return new ConfigurationBuilder()
            .SetBasePath(Path.Combine(Directory.GetCurrentDirectory(), "../Obmerio.ZalnoRen.Desktop/"))
            .AddJsonFile("appsettings.json", optional: false)
            .Build();
    }

    /// <summary>
    /// Precedence runs from the environment variable, to the "sqlite" connection string, to a fixed
    /// local development file. A value that is empty or only whitespace counts as absent and falls
    /// through to the next source.
    /// </summary>
    private static string ResolveConnectionString(IConfiguration configuration)
    {
        var env = Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");
        if (!string.IsNullOrWhiteSpace(env)) return env;
        var sqlite = configuration.GetConnectionString("sqlite");
        if (!string.IsNullOrWhiteSpace(sqlite)) return sqlite;
        return "Data Source=MIRPOSLITE_DEV.db";
    }
}
