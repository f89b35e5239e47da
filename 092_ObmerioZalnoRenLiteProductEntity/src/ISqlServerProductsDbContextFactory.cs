/*
 * Adds an argument-free CreateDbContext for the SQL Server products context beside the design-time
 * args overload.
 */
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.SqlServer;

public interface ISqlServerProductsDbContextFactory : IDesignTimeDbContextFactory<SqlServerProductsDbContext>
{
    SqlServerProductsDbContext CreateDbContext();
}
