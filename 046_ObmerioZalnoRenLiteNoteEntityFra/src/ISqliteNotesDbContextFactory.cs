/*
 * Creates the SQLite notes context, both for migrations tooling and for calls without arguments.
 */
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore.Sqlite;

public interface ISqliteNotesDbContextFactory : IDesignTimeDbContextFactory<SqliteNotesDbContext>
{
    SqliteNotesDbContext CreateDbContext();
}
