/*
 * Stamps audit times on bank branch entities and then passes adds and updates on to the shared
 * repository base. The constructor resolves a context factory through HostManager and installs the
 * created context before any base call runs.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.Repositories;

public class EfBankBranchRepository : ZalnoRenRepository<BankBranchEntity, Guid>,
    IBankBranchRepository
{
    public EfBankBranchRepository()
    {
        // The context must be set here, because the inherited add and update methods work through
        // it.
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<BanksDbContext>>().CreateDbContext());
    }

    public override Task<ServiceResponse<BankBranchEntity>> AddAsync(BankBranchEntity entity, bool autoSave = true)
    {
        // Sets CreatedDate only when it is null, so a value the caller supplied is kept.
        entity.CreatedDate ??= DateTime.Now;
        return base.AddAsync(entity, autoSave);
    }

    public override Task<ServiceResponse<BankBranchEntity>> UpdateAsync(Guid id, BankBranchEntity entity, bool autoSave = true)
    {
        // UpdatedDate is overwritten on every update with local time.
        entity.UpdatedDate = DateTime.Now;
        return base.UpdateAsync(id, entity, autoSave);
    }
}
