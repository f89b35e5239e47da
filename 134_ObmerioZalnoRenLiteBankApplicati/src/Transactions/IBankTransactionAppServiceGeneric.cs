using Obmerio.Core.Data;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transactions;

/// <summary>
/// Open form of the bank transaction service over its three dto shapes; IBankTransactionAppService closes it.
/// </summary>
public interface IBankTransactionAppService<TCreateDto, TUpdateDto, TListDto, TKey> : IAppService<TCreateDto, TUpdateDto, TListDto, TKey>
    where TCreateDto : IDto<TKey>, new()
    where TUpdateDto : IDto<TKey>, new()
    where TListDto : IDto<TKey>, new()
{
}
