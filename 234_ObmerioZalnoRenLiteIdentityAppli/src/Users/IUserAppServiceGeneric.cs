namespace Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Users;

/// <summary>
/// Open form of the user service over its three dto shapes; IUserAppService closes it.
/// </summary>
public interface IUserAppService<TCreateDto, TUpdateDto, TListDto, TKey> : IAppService<TCreateDto, TUpdateDto, TListDto, TKey>
    where TCreateDto : IDto<TKey>, new()
    where TUpdateDto : IDto<TKey>, new()
    where TListDto : IDto<TKey>, new()
{
}
