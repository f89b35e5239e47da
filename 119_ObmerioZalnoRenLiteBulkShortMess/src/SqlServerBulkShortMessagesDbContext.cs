/*
 * SQL Server subclass of the bulk short message context, taking options typed to itself so the SQL
 * Server factory can construct it directly.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.SqlServer
{
    public class SqlServerBulkShortMessagesDbContext : BulkShortMessagesDbContext
    {
        public SqlServerBulkShortMessagesDbContext(
            DbContextOptions<SqlServerBulkShortMessagesDbContext> options)
            : base(options)
        {
        }
    }
}
