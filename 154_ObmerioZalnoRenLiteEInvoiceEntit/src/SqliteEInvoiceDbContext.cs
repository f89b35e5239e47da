/*
 * SQLite-specific context type that only forwards its options to EInvoiceDbContext.
 */
using Microsoft.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.Sqlite;

public class SqliteEInvoiceDbContext(DbContextOptions options) : EInvoiceDbContext(options);
