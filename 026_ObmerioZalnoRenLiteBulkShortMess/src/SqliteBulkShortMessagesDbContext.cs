/*
 * A SQLite-specific subclass of BulkShortMessagesDbContext, so that options are typed to this
 * context.
 */
using Microsoft.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.Sqlite;

public class SqliteBulkShortMessagesDbContext : BulkShortMessagesDbContext
{
    public SqliteBulkShortMessagesDbContext(DbContextOptions<SqliteBulkShortMessagesDbContext> options)
        : base(options)
    {
    }
}
