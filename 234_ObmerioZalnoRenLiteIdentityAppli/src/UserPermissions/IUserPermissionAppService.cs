namespace Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.UserPermissions;

/// <summary>
/// Permission rows of the users, as the permissions screen reads and writes them.
/// </summary>
public interface IUserPermissionAppService : IUserPermissionAppService<CreateUserPermissionInput, UpdateUserPermissionInput, UserPermissionDto, Guid>
{
}

public interface IUserPermissionAppService<TCreateDto, TUpdateDto, TListDto, TKey> : IAppService<TCreateDto, TUpdateDto, TListDto, TKey>
    where TCreateDto : IDto<TKey>, new()
    where TUpdateDto : IDto<TKey>, new()
    where TListDto : IDto<TKey>, new()
{
}
