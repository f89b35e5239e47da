/*
 * Builds new CampaignsDbContext instances on demand from a configuration callback. It returns them
 * either as the concrete type or as a plain DbContext through the runtime factory interface.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

public class CampaignsDbContextFactory : IGenericDbContextFactory<CampaignsDbContext>, IRuntimeDbContextFactory
{
    private readonly Action<DbContextOptionsBuilder> _configureDbContext;

    public CampaignsDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    /// <summary>
    /// With this constructor the callback field stays null, and CreateDbContext invokes it without
    /// checking.
    /// </summary>
    public CampaignsDbContextFactory()
    {
    }

    public CampaignsDbContext CreateDbContext()
    {
        var optionsBuilder = new DbContextOptionsBuilder<CampaignsDbContext>();

        // The callback chooses the provider and connection. A fresh options builder is made on
        // every call, so no options carry over from one context to the next.
        _configureDbContext(optionsBuilder);

        return new(optionsBuilder.Options);
    }
    
    /// <summary>
    /// Explicit implementation that forwards to the typed method, so both interfaces yield
    /// identically configured contexts.
    /// </summary>
    DbContext IRuntimeDbContextFactory.CreateDbContext()
    {
        return CreateDbContext();
    }
}
