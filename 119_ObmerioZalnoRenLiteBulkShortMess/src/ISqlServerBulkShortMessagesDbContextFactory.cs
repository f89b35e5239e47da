/*
 * Factory contract for the SQL Server bulk short message context.
 */
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.SqlServer;

public interface ISqlServerBulkShortMessagesDbContextFactory : IDesignTimeDbContextFactory<SqlServerBulkShortMessagesDbContext>
{
    /// <summary>
    /// Overload without the EF Core tools' argument array.
    /// </summary>
    SqlServerBulkShortMessagesDbContext CreateDbContext();
}
