/*
 * Builds IdentityDbContext instances from a caller-supplied options delegate, serving both the
 * typed generic factory and the untyped runtime factory interface.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

public class IdentityDbContextFactory: IGenericDbContextFactory<IdentityDbContext>, IRuntimeDbContextFactory
{
    private readonly Action<DbContextOptionsBuilder> _configureDbContext;

    public IdentityDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    public IdentityDbContextFactory()
    {
    }

    public IdentityDbContext CreateDbContext()
    {
        var optionsBuilder = new DbContextOptionsBuilder<IdentityDbContext>();
        // Needs the delegate from the one-argument constructor, which sets provider and connection
        // options before the context is built.
        _configureDbContext(optionsBuilder);
        var context = new IdentityDbContext(optionsBuilder.Options);

        return context;
    }

    DbContext IRuntimeDbContextFactory.CreateDbContext() => CreateDbContext();
}
