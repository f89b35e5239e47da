using Microsoft.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.SqlServer;

/// <summary>
/// Concrete context type that the SQL Server migrations are built for over the shared cases model.
/// </summary>
public class SqlServerCasesDbContext : CasesDbContext
{
    public SqlServerCasesDbContext(DbContextOptions<SqlServerCasesDbContext> options)
        : base(options)
    {
    }
}
