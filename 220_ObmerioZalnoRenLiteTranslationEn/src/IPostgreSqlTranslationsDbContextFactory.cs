/*
 * Factory contract for the PostgreSQL translations context. It adds an argument-free
 * CreateDbContext beside the design-time form.
 */
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.PostgreSql;

public interface IPostgreSqlTranslationsDbContextFactory : IDesignTimeDbContextFactory<PostgreSqlTranslationsDbContext>
{
    PostgreSqlTranslationsDbContext CreateDbContext();
}
