/*
 * Builds a new ProductsDbContext on each call: a fresh options builder is passed to the stored
 * callback, and the resulting options create the context. The explicit runtime interface member
 * returns that same kind of context, typed as the base DbContext.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

/// <summary>
/// DbContext factory for the product context.
/// The options are configured through the <see cref="System.Action{DbContextOptionsBuilder}"/> callback.
/// </summary>
public class ProductsDbContextFactory : IGenericDbContextFactory<ProductsDbContext>, IRuntimeDbContextFactory
{
    private readonly Action<DbContextOptionsBuilder> _configureDbContext;

    public ProductsDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    public ProductsDbContextFactory()
    {
    }

    public ProductsDbContext CreateDbContext()
    {
        var optionsBuilder = new DbContextOptionsBuilder<ProductsDbContext>();
        // The callback runs again on every call, so each context gets its own options object.
        _configureDbContext(optionsBuilder);
        return new ProductsDbContext(optionsBuilder.Options);
    }

    DbContext IRuntimeDbContextFactory.CreateDbContext() => CreateDbContext();
}
