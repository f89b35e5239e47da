/*
 * Keeps bank entities the same way as branches, stamping audit times on add and update. It also
 * blocks deletion of a bank while any branch or account still points to it. Branch and account
 * repositories are resolved from HostManager when the delete check runs. The delete check returns
 * the first problem it meets and reaches the base check only when both lookups succeed and find
 * nothing.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.Repositories;

public class EfBankRepository : ZalnoRenRepository<BankEntity, Guid>,
    IBankRepository
{
    /// <summary>
    /// These getters call GetRequiredService on every access and never cache the result, so each
    /// use asks the host again.
    /// </summary>
    private IBankBranchRepository EfBankBranchRepository => HostManager.GetRequiredService<IBankBranchRepository>();
    private IBankAccountRepository EfBankAccountRepository => HostManager.GetRequiredService<IBankAccountRepository>();

    public EfBankRepository()
    {
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<BanksDbContext>>().CreateDbContext());
    }

    public override Task<ServiceResponse<BankEntity>> AddAsync(BankEntity entity, bool autoSave = true)
    {
        // A caller-supplied CreatedDate survives, and only a null one gets the current local time.
        entity.CreatedDate ??= DateTime.Now;
        return base.AddAsync(entity, autoSave);
    }

    public override Task<ServiceResponse<BankEntity>> UpdateAsync(Guid id, BankEntity entity, bool autoSave = true)
    {
        entity.UpdatedDate = DateTime.Now;
        return base.UpdateAsync(id, entity, autoSave);
    }
    public override async Task<ServiceResponse<bool>> OnBeforeDelete(Guid id)
    {
        // Branches are checked before accounts, so a bank that has both reports the branch
        // failure.
        var isAssociatedRecords = await EfBankBranchRepository.AnyAsync(x => x.BankId == id);
        // When the existence query itself returns no data, its response goes back through
        // FromResult with false, and the account check is skipped.
        if (!isAssociatedRecords.TryGetData(out var isAssociatedRecordsData)) return ServiceResponseBuilder.FromResult<bool>(isAssociatedRecords, false);
        if (isAssociatedRecordsData) return ServiceResponseBuilder.Failure<bool>(L["RecordCantBeDeletedBecauseAssociatedRecordsExistMessage"], details: $"Found bank branches with BankId={id}");

        isAssociatedRecords = await EfBankAccountRepository.AnyAsync(x => x.BankId == id);
        if (!isAssociatedRecords.TryGetData(out isAssociatedRecordsData)) return ServiceResponseBuilder.FromResult<bool>(isAssociatedRecords, false);
        if (isAssociatedRecordsData) return ServiceResponseBuilder.Failure<bool>(L["RecordCantBeDeletedBecauseAssociatedRecordsExistMessage"], details: $"Found bank accounts with BankId={id}");
        // Only after both checks find no linked rows does the base delete check decide.
        return await base.OnBeforeDelete(id);
    }
}
