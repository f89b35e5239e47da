/*
 * Factory contract for the SQLite translations context, adding an argument-free CreateDbContext
 * beside the design-time one.
 */
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.Sqlite;

public interface ISqliteTranslationsDbContextFactory : IDesignTimeDbContextFactory<SqliteTranslationsDbContext>
{
    SqliteTranslationsDbContext CreateDbContext();
}
