/*
 * Declares the SQL Server identity context, which passes its typed options straight to the base
 * identity context.
 */
using Microsoft.EntityFrameworkCore;
namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.SqlServer;
public class SqlServerIdentityDbContext : IdentityDbContext {
    public SqlServerIdentityDbContext(DbContextOptions<SqlServerIdentityDbContext> options)
        : base(options) {
    }
}
