/*
 * Reads an installment plan's promissory-note parameters from the installments database and
 * returns a ServiceResponse holding either the entity or the caught exception, instead of
 * throwing.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore.Repositories;

public class EfInstallmentPromissoryNoteParametersRepository :
    ZalnoRenRepository<InstallmentPromissoryNoteParametersEntity, Guid>, IInstallmentPromissoryNoteParametersRepository
{
    public EfInstallmentPromissoryNoteParametersRepository()
    {
        // The base repository's operations use this context, which is resolved from the host's
        // services.
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>().CreateDbContext());
    }

    public async Task<ServiceResponse<InstallmentPromissoryNoteParametersEntity>> GetByPlanIdAsync(Guid installmentPlanId)
    {
        try
        {
            // Queries through a newly created context rather than the one set in the constructor.
            var rq = await HostManager.GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>()
                .CreateDbContext()
                .Set<InstallmentPromissoryNoteParametersEntity>()
                .FirstOrDefaultAsync(x => x.InstallmentPlanId == installmentPlanId);

            // If no row matches the plan id, FirstOrDefaultAsync gives null, which is still
            // returned as a success.
            return ServiceResponseBuilder.Success(rq);
        }
        catch (Exception e)
        {
            return ServiceResponseBuilder.FromException<InstallmentPromissoryNoteParametersEntity>(e);
        }
    }
}
