/*
 * SQL Server-specific locations context that only forwards its typed options to
 * LocationsDbContext.
 */
using Microsoft.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.SqlServer;
public class SqlServerLocationsDbContext : LocationsDbContext
{
    public SqlServerLocationsDbContext(DbContextOptions<SqlServerLocationsDbContext> options)
        : base(options)
    {
    }
}
