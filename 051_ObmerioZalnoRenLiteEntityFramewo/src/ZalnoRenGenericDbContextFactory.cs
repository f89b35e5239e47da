/*
 * Context factory that hands its configure callback to GenericDbContextFactory and implements the
 * interface's CreateDbContext by calling the base.
 */
using Microsoft.EntityFrameworkCore;
using System;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

public class ZalnoRenGenericDbContextFactory : GenericDbContextFactory, IGenericDbContextFactory
{
    public ZalnoRenGenericDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext) : base(configureDbContext)
    {
    }

    /// <summary>
    /// Explicit implementation, reachable only through IGenericDbContextFactory.
    /// </summary>
    DbContext IGenericDbContextFactory.CreateDbContext()
    {
        return base.CreateDbContext();
    }
}
