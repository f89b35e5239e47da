/*
 * Factory contract for the SQL Server locations context.
 */
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.SqlServer;

public interface ISqlServerLocationsDbContextFactory : IDesignTimeDbContextFactory<SqlServerLocationsDbContext>
{
    /// <summary>
    /// Overload without the EF Core tools' argument array.
    /// </summary>
    SqlServerLocationsDbContext CreateDbContext();
}
