/*
 * Factory contract for the PostgreSQL file store context.
 */
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.PostgreSql;

public interface IPostgreSqlFileStoreDbContextFactory : IDesignTimeDbContextFactory<PostgreSqlFileStoreDbContext>
{
    /// <summary>
    /// Overload without the EF Core tools' argument array.
    /// </summary>
    PostgreSqlFileStoreDbContext CreateDbContext();
}
