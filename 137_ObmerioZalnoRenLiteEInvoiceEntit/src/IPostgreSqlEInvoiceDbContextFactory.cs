/*
 * Factory contract for the PostgreSQL e-invoice context.
 */
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.PostgreSql;

public interface IPostgreSqlEInvoiceDbContextFactory : IDesignTimeDbContextFactory<PostgreSqlEInvoiceDbContext>
{
    /// <summary>
    /// Overload without the EF Core tools' argument array.
    /// </summary>
    PostgreSqlEInvoiceDbContext CreateDbContext();
}
