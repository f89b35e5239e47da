using System;
using Obmerio.EntityFrameworkCore.Generic;
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

/// <summary>
/// Produces StocksDbContext instances both as a typed generic factory and through the untyped
/// runtime interface, sharing one configuration action.
/// </summary>
public class StocksDbContextFactory :  IGenericDbContextFactory<StocksDbContext>, IRuntimeDbContextFactory
{
    private readonly Action<DbContextOptionsBuilder> _configureDbContext;

    /// <summary>
    /// Initializes a new instance of the <see cref="StocksDbContextFactory"/> class with the specified configuration action.
    /// </summary>
    /// <param name="configureDbContext">An action to configure the <see cref="DbContextOptionsBuilder"/> for the database context.</param>
    public StocksDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    /// <summary>
    /// Leaves the configuration action null, so CreateDbContext throws NullReferenceException
    /// unless the other constructor was used.
    /// </summary>
    public StocksDbContextFactory()
    {
        
    }

    /// <summary>
    /// Creates a new instance of the <see cref="StocksDbContext"/> configured with the specified database options.
    /// </summary>
    /// <returns>A new instance of <see cref="StocksDbContext"/> ready for use.</returns>
    public StocksDbContext CreateDbContext()
    {
        var optionsBuilder = new DbContextOptionsBuilder<StocksDbContext>();

        // The configuration action must choose the provider and connection here; the context
        // itself configures none.
        _configureDbContext(optionsBuilder);

        return new StocksDbContext(optionsBuilder.Options);
    }

    /// <summary>
    /// Explicit implementation so untyped callers get the same configured context as typed ones.
    /// </summary>
    DbContext IRuntimeDbContextFactory.CreateDbContext() => CreateDbContext();
}
