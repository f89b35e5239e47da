/*
 * Builds SQL Server cases contexts in two ways. At design time, the EF Core tools call
 * CreateDbContext(args), which reads an environment variable or falls back to a localdb database.
 * At run time, CreateDbContext() applies the delegate supplied to the constructor. Each call
 * returns a new context, which the caller must dispose.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.SqlServer;

/// <summary>
/// Builds SQL Server cases contexts: at run time from the given delegate, at design time
/// (migrations tooling) from ZALNOREN_CONNECTIONSTRING or a localdb development database.
/// </summary>
public class SqlServerCasesDbContextFactory : IDesignTimeDbContextFactory<SqlServerCasesDbContext>
{
    /// <summary>
    /// This stays null when the parameterless constructor is used. In that case only the
    /// design-time path works.
    /// </summary>
    private readonly Action<DbContextOptionsBuilder>? _configureDbContext;

    public SqlServerCasesDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    /// <summary>
    /// The EF Core tools need a parameterless constructor to instantiate an
    /// IDesignTimeDbContextFactory.
    /// </summary>
    public SqlServerCasesDbContextFactory()
    {
    }

    public SqlServerCasesDbContext CreateDbContext(string[] args)
    {
        // The args are ignored. A missing, empty or whitespace-only variable selects the localdb
        // connection string below.
        var connectionString = Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");
        var optionsBuilder = new DbContextOptionsBuilder<SqlServerCasesDbContext>()
            .UseSqlServer(string.IsNullOrWhiteSpace(connectionString)
                ? "Server=(localdb)\\MSSQLLocalDB;Database=MIRPOSLITE_DEV;Trusted_Connection=True;TrustServerCertificate=True"
                : connectionString);
        return new SqlServerCasesDbContext(optionsBuilder.Options);
    }

    public SqlServerCasesDbContext CreateDbContext()
    {
        // The runtime path fails fast rather than building a context that has no provider
        // configured.
        if (_configureDbContext == null)
            throw new InvalidOperationException("A DbContext configuration delegate must be provided for runtime creation.");

        var optionsBuilder = new DbContextOptionsBuilder<SqlServerCasesDbContext>();
        // Whatever the delegate sets, the provider and connection string included, is the only
        // configuration the context receives.
        _configureDbContext(optionsBuilder);
        return new SqlServerCasesDbContext(optionsBuilder.Options);
    }
}
