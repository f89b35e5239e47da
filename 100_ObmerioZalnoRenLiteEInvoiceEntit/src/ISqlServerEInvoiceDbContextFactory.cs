/*
 * Adds an argument-free CreateDbContext for the SQL Server e-invoice context beside the
 * design-time args overload.
 */
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.SqlServer;

public interface ISqlServerEInvoiceDbContextFactory : IDesignTimeDbContextFactory<SqlServerEInvoiceDbContext>
{
    SqlServerEInvoiceDbContext CreateDbContext();
}
