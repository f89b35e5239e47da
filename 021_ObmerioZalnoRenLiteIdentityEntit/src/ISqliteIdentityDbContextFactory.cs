/*
 * Creates the SQLite identity context for design-time tooling and for callers with no arguments.
 */
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.Sqlite;

public interface ISqliteIdentityDbContextFactory : IDesignTimeDbContextFactory<SqliteIdentityDbContext>
{
    SqliteIdentityDbContext CreateDbContext();
}
