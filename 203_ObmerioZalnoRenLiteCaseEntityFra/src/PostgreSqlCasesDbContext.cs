/*
 * Subclasses CasesDbContext for PostgreSQL, taking options typed to this subclass and passing them
 * straight to the base constructor.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.PostgreSql;

public class PostgreSqlCasesDbContext : CasesDbContext
{
    public PostgreSqlCasesDbContext(
        DbContextOptions<PostgreSqlCasesDbContext> options)
        : base(options)
    {
    }
}
