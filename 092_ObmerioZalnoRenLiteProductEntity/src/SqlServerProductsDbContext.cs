/*
 * Gives SQL Server code a distinct ProductsDbContext subtype, built from options typed to that
 * subtype.
 */
using Microsoft.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.SqlServer;

public class SqlServerProductsDbContext : ProductsDbContext
{
    public SqlServerProductsDbContext(DbContextOptions<SqlServerProductsDbContext> options) : base(options)
    {

    }
}
