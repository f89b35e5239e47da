using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;

/// <summary>
/// Bank account storage; the detail list gives each account's posted inputs, outputs and balance.
/// </summary>
public interface IBankAccountRepository :
    IRepository<BankAccountEntity, Guid>,
    IListRepository<BankAccountEntity, Guid>
{
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
}
