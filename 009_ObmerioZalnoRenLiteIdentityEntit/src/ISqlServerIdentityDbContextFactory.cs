/*
 * Creates the SQL Server identity context, with or without the design-time command-line arguments.
 */
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.SqlServer;

public interface ISqlServerIdentityDbContextFactory : IDesignTimeDbContextFactory<SqlServerIdentityDbContext>
{
    SqlServerIdentityDbContext CreateDbContext();
}
