/*
 * Builds LocationsDbContext instances whose options come entirely from a caller-supplied delegate,
 * and hands them out both as the typed context and, through IRuntimeDbContextFactory, as a plain
 * DbContext.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

public class LocationsDbContextFactory :
     IGenericDbContextFactory<Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.LocationsDbContext>,
     IRuntimeDbContextFactory
{
    private readonly Action<DbContextOptionsBuilder> _configureDbContext;

    public LocationsDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    public LocationsDbContextFactory()
    {
    }

    public Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.LocationsDbContext CreateDbContext()
    {
        DbContextOptionsBuilder<Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.LocationsDbContext> dbContextOptionsBuilder = new DbContextOptionsBuilder<Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.LocationsDbContext>();
        // The factory adds no settings of its own, so whatever the delegate from the first
        // constructor applies is all each new context gets.
        _configureDbContext(dbContextOptionsBuilder);
        return new Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.LocationsDbContext(dbContextOptionsBuilder.Options);
    }
    DbContext IRuntimeDbContextFactory.CreateDbContext()
    {
        return this.CreateDbContext();
    }
}
