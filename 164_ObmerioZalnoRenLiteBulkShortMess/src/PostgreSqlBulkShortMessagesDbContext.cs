/*
 * A PostgreSQL-specific subclass of the shared bulk short message context, typed so that its
 * options and factories bind to this class.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.PostgreSql;

public class PostgreSqlBulkShortMessagesDbContext : BulkShortMessagesDbContext
{
    public PostgreSqlBulkShortMessagesDbContext(DbContextOptions<PostgreSqlBulkShortMessagesDbContext> options) : base(options)
    {
    }
}
