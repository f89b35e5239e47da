using System.Linq.Expressions;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;

namespace Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.Repositories;

public partial class EfBankTransactionRepository : ZalnoRenRepository<BankTransactionEntity, Guid>, IBankTransactionRepository
{
    /// <summary>
    /// Stores the movement as given: no validation, no finalized-status guard and no linked-record
    /// sync, for cancel and reverse, which set those fields themselves.
    /// </summary>
    private Task<ServiceResponse<BankTransactionEntity>> UpdateTransactionAsync(Guid id, BankTransactionEntity entity, bool commit)
        => base.UpdateAsync(id, entity, commit);

    /// <summary>
    /// Tracked movements matching the predicate; a failed query throws its exception.
    /// </summary>
    private async Task<List<BankTransactionEntity>> FindAsync(Expression<Func<BankTransactionEntity, bool>> predicate)
    {
        var response = await GetListAsync(predicate);
        if (!response.TryGetData(out var transactions))
        {
            throw response.Exception ?? new InvalidOperationException(response.Message);
        }

        return transactions;
    }
}
