/*
 * Builds EInvoiceDbContext instances from a caller-supplied options delegate for both the typed
 * generic factory interface and the untyped runtime one. Each call applies the delegate to a fresh
 * options builder and returns a new context that the caller must dispose.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore;

public class EInvoiceDbContextFactory : IGenericDbContextFactory<EInvoiceDbContext>, IRuntimeDbContextFactory
{
    private readonly Action<DbContextOptionsBuilder> _configureDbContext;

    public EInvoiceDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    public EInvoiceDbContextFactory()
    {
    }

    public EInvoiceDbContext CreateDbContext()
    {
        var builder = new DbContextOptionsBuilder<EInvoiceDbContext>();
        _configureDbContext(builder);

        return new EInvoiceDbContext(builder.Options);
    }

    DbContext IRuntimeDbContextFactory.CreateDbContext()
    {
        return CreateDbContext();
    }
}
