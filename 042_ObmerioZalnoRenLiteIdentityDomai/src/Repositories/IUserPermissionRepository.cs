using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Identity.Domain.Repositories;

/// <summary>
/// Permission rows of the users; adds nothing to the generic repository contract.
/// </summary>
public interface IUserPermissionRepository :
    IRepository<UserPermissionEntity, Guid>,
    IListRepository<UserPermissionEntity, Guid>
{
}
