using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;

/// <summary>
/// Generic data service whose database context is created by the runtime context factory.
/// </summary>
/// <typeparam name="TEntity"></typeparam>
/// <typeparam name="TKey"></typeparam>
public class ZalnoRenDataService<TEntity, TKey> : GenericContextService<TEntity, TKey>
    where TEntity : Entity<TKey>
{
    /// <summary>
    /// Resolved from the host on every access rather than cached, so each read goes back to the
    /// host's service provider.
    /// </summary>
    protected IRuntimeDbContextFactory _contextFactory => HostManager.GetRequiredService<IRuntimeDbContextFactory>();

    public ZalnoRenDataService()
    {
        // The context is bound at construction, so the host must register the factory before any
        // instance is created.
        SetDbContext(_contextFactory.CreateDbContext());
    }
}
