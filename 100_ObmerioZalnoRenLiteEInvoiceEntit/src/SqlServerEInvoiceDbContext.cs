/*
 * Gives EInvoiceDbContext a SQL Server subclass that passes its options unchanged to the base
 * constructor.
 */
using Microsoft.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.SqlServer;

public class SqlServerEInvoiceDbContext : EInvoiceDbContext
{
    public SqlServerEInvoiceDbContext(DbContextOptions options) : base(options)
    {
    }
}
