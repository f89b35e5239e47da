/*
 * Generic entity service that, on construction, gets a context factory from the host's services
 * and binds a newly created DbContext to its base.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Data;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;

public class ZalnoRenRepository<TEntity, TKey> : GenericContextService<TEntity, TKey> where TEntity : Entity<TKey>
{
    /// <summary>
    /// Expression-bodied, so every read does a fresh service lookup.
    /// </summary>
    protected IRuntimeDbContextFactory _contextFactory => HostManager.GetRequiredService<IRuntimeDbContextFactory>();
    
    public ZalnoRenRepository() : base()
    {
        this.SetDbContext(_contextFactory.CreateDbContext());
    }
}
