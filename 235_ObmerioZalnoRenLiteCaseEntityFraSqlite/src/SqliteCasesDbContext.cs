using Microsoft.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Sqlite;

/// <summary>
/// Concrete context type that the SQLite migrations are built for over the shared cases model.
/// </summary>
public class SqliteCasesDbContext : CasesDbContext
{
    public SqliteCasesDbContext(DbContextOptions<SqliteCasesDbContext> options)
        : base(options)
    {
    }
}
