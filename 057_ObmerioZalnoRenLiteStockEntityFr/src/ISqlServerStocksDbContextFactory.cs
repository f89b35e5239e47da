/*
 * Adds an argument-free creation method to EF Core's design-time context factory.
 */
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.SqlServer;

public interface ISqlServerStocksDbContextFactory : IDesignTimeDbContextFactory<SqlServerStocksDbContext>
{
    /// <summary>
    /// Inherited CreateDbContext(string[]) takes tool arguments; this overload takes none.
    /// </summary>
    SqlServerStocksDbContext CreateDbContext();
}
