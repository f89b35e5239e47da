/*
 * Permission repository whose constructor takes the identity context factory from HostManager and
 * gives the base repository a new context, so each instance has its own.
 */
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Repositories;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.Repositories;


public class EfUserPermissionRepository: ZalnoRenRepository<UserPermissionEntity, Guid>, IUserPermissionRepository
{
    public EfUserPermissionRepository()
    {
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<IdentityDbContext>>().CreateDbContext());
    }
}
