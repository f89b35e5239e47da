/*
 * Joins the generic data service and list data service contracts for Guid-keyed user permission
 * entities, adding no members of its own.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Identity.Domain.DataServices;

public interface IUserPermissionDataService : IDataService<UserPermissionEntity, Guid>, IListDataService<UserPermissionEntity, Guid>
{
}
