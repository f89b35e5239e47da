using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;

/// <summary>
/// Bank transaction storage; the detail list carries each account's running balance, cancel and
/// reverse also undo the linked customer, cash-box and bank entries.
/// </summary>
public interface IBankTransactionRepository :
    IRepository<BankTransactionEntity, Guid>,
    IListRepository<BankTransactionEntity, Guid>
{
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
    Task<ServiceResponse<BankTransactionEntity>> MarkAsReconciledAsync(Guid id);
    Task<ServiceResponse<BankTransactionEntity>> ClearReconciliationAsync(Guid id);
    Task<ServiceResponse<BankTransactionEntity>> CancelAsync(Guid id, string cancelReason);
    Task<ServiceResponse<BankTransactionEntity>> ReverseAsync(Guid id, string cancelReason);
}
