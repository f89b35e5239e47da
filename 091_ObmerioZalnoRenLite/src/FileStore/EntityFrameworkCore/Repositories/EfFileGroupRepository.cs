/*
 * Repository for file groups that inherits all its operations from the generic base, adding only
 * the wiring to its own context.
 */
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Repositories;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.Repositories;
public class EfFileGroupRepository : ZalnoRenRepository<FileGroupEntity, Guid>, IFileGroupRepository
{
    /// <summary>
    /// The factory comes from HostManager, so the host's services must exist before construction;
    /// each instance then gets a new context.
    /// </summary>
    public EfFileGroupRepository()
    {
        var dbContextFactory = HostManager.GetRequiredService<IGenericDbContextFactory<FileStoreDbContext>>();
        SetDbContext(dbContextFactory.CreateDbContext());
    }
}
