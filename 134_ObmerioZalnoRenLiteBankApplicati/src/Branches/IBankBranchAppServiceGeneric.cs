using Obmerio.Core.Data;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Branches;

/// <summary>
/// Open form of the bank branch service over its three dto shapes; IBankBranchAppService closes it.
/// </summary>
public interface IBankBranchAppService<TCreateDto, TUpdateDto, TListDto, TKey> : IAppService<TCreateDto, TUpdateDto, TListDto, TKey>
    where TCreateDto : IDto<TKey>, new()
    where TUpdateDto : IDto<TKey>, new()
    where TListDto : IDto<TKey>, new()
{
}
