using Obmerio.Core.Data;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;

/// <summary>
/// Open form of the file service over its three dto shapes; IFileAppService closes it.
/// </summary>
public interface IFileAppService<TCreateDto, TUpdateDto, TListDto, TKey> : IAppService<TCreateDto, TUpdateDto, TListDto, TKey>
    where TCreateDto : IDto<TKey>, new()
    where TUpdateDto : IDto<TKey>, new()
    where TListDto : IDto<TKey>, new()
{
}
