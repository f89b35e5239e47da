/*
 * Builds CasesDbContext instances from a caller-supplied options callback, serving both the typed
 * generic factory interface and the untyped runtime one.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore;
using System;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

public class CasesDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    : IGenericDbContextFactory<CasesDbContext>, IRuntimeDbContextFactory
{
    private readonly Action<DbContextOptionsBuilder> _configureDbContext = configureDbContext;

    /// <summary>
    /// A no-op callback leaves the options with no provider configured.
    /// </summary>
    public CasesDbContextFactory() : this(x => { })
    {

    }
    public CasesDbContext CreateDbContext()
    {
        // A new builder on each call means the callback runs again every time and no options are
        // shared.
        var optionBuilder = new DbContextOptionsBuilder<CasesDbContext>();
        _configureDbContext(optionBuilder);
        return new CasesDbContext(optionBuilder.Options);
    }

    /// <summary>
    /// Delegates to the typed method.
    /// </summary>
    DbContext IRuntimeDbContextFactory.CreateDbContext()
    {
        return this.CreateDbContext();
    }
}
