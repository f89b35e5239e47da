/*
 * Contract for making the SQLite e-invoice context, either from EF Core tool arguments or with
 * none.
 */
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.Sqlite;

public interface ISqliteEInvoiceDbContextFactory : IDesignTimeDbContextFactory<SqliteEInvoiceDbContext>
{
    SqliteEInvoiceDbContext CreateDbContext();
}
