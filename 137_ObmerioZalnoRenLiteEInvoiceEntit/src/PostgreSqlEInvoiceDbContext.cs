/*
 * A PostgreSQL-specific context type that passes its options to the base context unchanged.
 */
using Microsoft.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.PostgreSql;

public class PostgreSqlEInvoiceDbContext : EInvoiceDbContext
{
    public PostgreSqlEInvoiceDbContext(DbContextOptions options)
      : base(options)
    {
    }
}
