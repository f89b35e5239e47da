using Obmerio.Core.Data;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.FileGroups;

/// <summary>
/// File group service over its create, update and list dtos.
/// </summary>
public interface IFileGroupAppService : IFileGroupAppService<CreateFileGroupInput, UpdateFileGroupInput, FileGroupDto, Guid>
{
}

/// <summary>
/// Open form of the file group service; IFileGroupAppService closes it.
/// </summary>
public interface IFileGroupAppService<TCreateDto, TUpdateDto, TListDto, TKey> : IAppService<TCreateDto, TUpdateDto, TListDto, TKey>
    where TCreateDto : IDto<TKey>, new()
    where TUpdateDto : IDto<TKey>, new()
    where TListDto : IDto<TKey>, new()
{
}
