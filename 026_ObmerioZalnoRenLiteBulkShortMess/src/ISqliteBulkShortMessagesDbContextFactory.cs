/*
 * Creates the SQLite bulk short message context; the parameterless overload needs no design-time
 * argument array.
 */
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.Sqlite;

public interface ISqliteBulkShortMessagesDbContextFactory : IDesignTimeDbContextFactory<SqliteBulkShortMessagesDbContext>
{
    SqliteBulkShortMessagesDbContext CreateDbContext();
}
