/*
 * Identity DbContext bound to PostgreSQL options; it adds no model changes of its own.
 */
using Microsoft.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.PostgreSql;

public class PostgreSqlIdentityDbContext : IdentityDbContext
{
    public PostgreSqlIdentityDbContext(DbContextOptions<PostgreSqlIdentityDbContext> options) : base(options)
    {
    }
}
