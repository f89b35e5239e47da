using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;

/// <summary>
/// Bank branch storage.
/// </summary>
public interface IBankBranchRepository :
    IRepository<BankBranchEntity, Guid>,
    IListRepository<BankBranchEntity, Guid>
{
}
