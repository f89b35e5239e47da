/*
 * Subclasses LocationsDbContext with options typed to this class, giving SQLite its own context
 * type.
 */
using Microsoft.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.Sqlite;

public class SqliteLocationsDbContext : LocationsDbContext
{
    public SqliteLocationsDbContext(DbContextOptions<SqliteLocationsDbContext> options)
        : base(options)
    {
    }
}
