using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;

/// <summary>
/// Storage for the links between instalments and the cash-box transactions that paid them.
/// </summary>
public interface IInstallmentCaseTransactionRepository :
    IRepository<InstallmentCaseTransactionEntity, Guid>,
    IListRepository<InstallmentCaseTransactionEntity, Guid>
{
}
