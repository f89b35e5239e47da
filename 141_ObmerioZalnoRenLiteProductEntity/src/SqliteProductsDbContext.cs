using Microsoft.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Sqlite
{
    /// <summary>
    /// EF Core Sqlite implementation of ProductsDbContext.
    /// Inherits all base model configuration from the Abstractions project.
    /// </summary>
    public class SqliteProductsDbContext : ProductsDbContext
    {
        /// <summary>
        /// Takes options typed to this class, so the runtime and design-time factories both build
        /// DbContextOptions&lt;SqliteProductsDbContext&gt;.
        /// </summary>
        public SqliteProductsDbContext(DbContextOptions<SqliteProductsDbContext> options)
            : base(options)
        {
        }
    }
}
