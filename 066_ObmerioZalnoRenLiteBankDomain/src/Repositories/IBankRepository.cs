using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;

/// <summary>
/// Bank storage; a bank with branches or accounts cannot be deleted.
/// </summary>
public interface IBankRepository :
    IRepository<BankEntity, Guid>,
    IListRepository<BankEntity, Guid>
{
}
