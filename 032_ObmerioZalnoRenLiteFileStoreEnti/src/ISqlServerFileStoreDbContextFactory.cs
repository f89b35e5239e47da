/*
 * Creates the SQL Server file store context, either from tooling arguments or with none.
 */
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.SqlServer;

public interface ISqlServerFileStoreDbContextFactory : IDesignTimeDbContextFactory<SqlServerFileStoreDbContext>
{
    SqlServerFileStoreDbContext CreateDbContext();
}
