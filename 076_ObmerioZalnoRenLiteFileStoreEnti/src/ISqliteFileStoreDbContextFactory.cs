/*
 * Adds an argument-free CreateDbContext for the SQLite FileStore context beside the design-time
 * args overload.
 */
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.Sqlite;

public interface ISqliteFileStoreDbContextFactory : IDesignTimeDbContextFactory<SqliteFileStoreDbContext>
{
    SqliteFileStoreDbContext CreateDbContext();
}
