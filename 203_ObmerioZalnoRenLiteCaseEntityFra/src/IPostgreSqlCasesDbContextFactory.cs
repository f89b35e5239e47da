/*
 * Factory contract for the PostgreSQL cases context, adding an argument-free CreateDbContext
 * beside the design-time one.
 */
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.PostgreSql;

public interface IPostgreSqlCasesDbContextFactory : IDesignTimeDbContextFactory<PostgreSqlCasesDbContext>
{
    PostgreSqlCasesDbContext CreateDbContext();
}
