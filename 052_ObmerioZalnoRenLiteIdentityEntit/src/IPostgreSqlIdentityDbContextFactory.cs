/*
 * Lets one factory type serve both the EF Core design-time tools and callers without arguments.
 */
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.PostgreSql;

public interface IPostgreSqlIdentityDbContextFactory : IDesignTimeDbContextFactory<PostgreSqlIdentityDbContext>
{
    /// <summary>
    /// Overload without the args array that the design-time tools pass.
    /// </summary>
    PostgreSqlIdentityDbContext CreateDbContext();
}
