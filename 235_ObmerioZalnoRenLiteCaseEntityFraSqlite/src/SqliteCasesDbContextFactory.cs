using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Sqlite;

/// <summary>
/// Builds SQLite cases contexts: at run time from the given delegate, at design time (migrations
/// tooling) from ZALNOREN_CONNECTIONSTRING or a local development file.
/// </summary>
public class SqliteCasesDbContextFactory : IDesignTimeDbContextFactory<SqliteCasesDbContext>
{
    private readonly Action<DbContextOptionsBuilder>? _configureDbContext;

    public SqliteCasesDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    public SqliteCasesDbContextFactory()
    {
    }

    public SqliteCasesDbContext CreateDbContext(string[] args)
    {
        var connectionString = Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");
        var optionsBuilder = new DbContextOptionsBuilder<SqliteCasesDbContext>()
            .UseSqlite(string.IsNullOrWhiteSpace(connectionString) ? "Data Source=MIRPOSLITE_DEV.db" : connectionString);
        return new SqliteCasesDbContext(optionsBuilder.Options);
    }

    public SqliteCasesDbContext CreateDbContext()
    {
        if (_configureDbContext == null)
            throw new InvalidOperationException("A DbContext configuration delegate must be provided for runtime creation.");

        var optionsBuilder = new DbContextOptionsBuilder<SqliteCasesDbContext>();
        _configureDbContext(optionsBuilder);
        return new SqliteCasesDbContext(optionsBuilder.Options);
    }
}
