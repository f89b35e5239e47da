/*
 * Gives SQLite its own notes context type, passing its typed options unchanged to NotesDbContext.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;


namespace Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore.Sqlite
{
    public class SqliteNotesDbContext : NotesDbContext
    {
        public SqliteNotesDbContext(DbContextOptions<SqliteNotesDbContext> options) : base(options)
        {
        }
    }
}
