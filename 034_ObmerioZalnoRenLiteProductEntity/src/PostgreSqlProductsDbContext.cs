/*
 * Gives the product context a PostgreSQL-specific type, adding nothing beyond the base
 * ProductsDbContext.
 */
using Microsoft.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.PostgreSql;
public class PostgreSqlProductsDbContext(DbContextOptions<PostgreSqlProductsDbContext> options)
    : ProductsDbContext(options)
{
}
