/*
 * Factory contract for the SQLite products context.
 */
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Sqlite;

public interface ISqliteProductsDbContextFactory : IDesignTimeDbContextFactory<SqliteProductsDbContext>
{
    /// <summary>
    /// Overload without the tools' argument array.
    /// </summary>
    SqliteProductsDbContext CreateDbContext();
}
