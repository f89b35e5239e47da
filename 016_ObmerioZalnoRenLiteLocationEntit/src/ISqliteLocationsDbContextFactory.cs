/*
 * Creates the SQLite locations context; EF Core migration tooling discovers it through the
 * inherited interface.
 */
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.Sqlite;

public interface ISqliteLocationsDbContextFactory : IDesignTimeDbContextFactory<SqliteLocationsDbContext>
{
    SqliteLocationsDbContext CreateDbContext();
}
