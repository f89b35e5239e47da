/*
 * Creates the PostgreSQL locations context; EF Core design-time tools use the inherited
 * string-array overload.
 */
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.PostgreSql;

public interface IPostgreSqlLocationsDbContextFactory : IDesignTimeDbContextFactory<PostgreSqlLocationsDbContext>
{
    PostgreSqlLocationsDbContext CreateDbContext();
}
