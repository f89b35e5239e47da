using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;

/// <summary>
/// Bank transfer storage; a transfer keeps its outgoing and incoming bank transactions in step.
/// </summary>
public interface IBankTransferRepository :
    IRepository<BankTransferEntity, Guid>,
    IListRepository<BankTransferEntity, Guid>
{
    Task<ServiceResponse<BankTransferEntity>> CancelAsync(Guid id, string cancelReason);
    Task<ServiceResponse<BankTransferEntity>> ReverseAsync(Guid id, string cancelReason);
}
