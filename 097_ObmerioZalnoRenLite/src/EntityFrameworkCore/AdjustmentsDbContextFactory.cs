/*
 * Builds AdjustmentsDbContext instances from a stored options callback. It serves both the typed
 * generic factory interface and the untyped runtime one, and both go through the same creation
 * path.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore;
namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

public class AdjustmentsDbContextFactory : IRuntimeDbContextFactory, IGenericDbContextFactory<AdjustmentsDbContext>
{
    /// <summary>
    /// Applied to a new options builder on every CreateDbContext call, so each context is
    /// configured the same way.
    /// </summary>
    private readonly Action<DbContextOptionsBuilder> _configureDbContext;

    public AdjustmentsDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    /// <summary>
    /// Leaves the callback unset, so CreateDbContext needs the constructor that takes one.
    /// </summary>
    public AdjustmentsDbContextFactory()
    {
    }

    public AdjustmentsDbContext CreateDbContext()
    {
        var builder = new DbContextOptionsBuilder<AdjustmentsDbContext>();
        // The callback must set the provider here, because the context receives only these
        // options.
        _configureDbContext(builder);
        return new AdjustmentsDbContext(builder.Options);
    }

    // Explicit interface implementation to satisfy IRuntimeDbContextFactory.CreateDbContext
    DbContext IRuntimeDbContextFactory.CreateDbContext()
    {
        // Forwards to the typed method, so runtime callers get an AdjustmentsDbContext typed as
        // DbContext.
        return CreateDbContext();
    }
}
