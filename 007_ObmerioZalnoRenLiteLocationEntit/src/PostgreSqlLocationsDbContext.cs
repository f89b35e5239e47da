/*
 * Gives the locations context a PostgreSQL-specific options type that the factories use to build
 * it.
 */
using Microsoft.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.PostgreSql;

public class PostgreSqlLocationsDbContext : LocationsDbContext
{
    public PostgreSqlLocationsDbContext(DbContextOptions<PostgreSqlLocationsDbContext> options)
        : base(options)
    {
    }
}
