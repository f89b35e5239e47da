/*
 * Creates the PostgreSQL products context; the inherited overload is the one EF Core design-time
 * tools call.
 */
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.PostgreSql;

public interface IPostgreSqlProductsDbContextFactory : IDesignTimeDbContextFactory<PostgreSqlProductsDbContext>
{
    PostgreSqlProductsDbContext CreateDbContext();
}
