/*
 * Contract for making the PostgreSQL bulk short message context, either from EF Core tool
 * arguments or with none.
 */
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.PostgreSql;

public interface IPostgreSqlBulkShortMessagesDbContextFactory : IDesignTimeDbContextFactory<PostgreSqlBulkShortMessagesDbContext>
{
    PostgreSqlBulkShortMessagesDbContext CreateDbContext();
}
