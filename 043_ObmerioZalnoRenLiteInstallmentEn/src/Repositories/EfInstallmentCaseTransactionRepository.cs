/*
 * Repository for installment case transaction entities keyed by Guid, built on the generic
 * ZalnoRenRepository base and bound to an InstallmentsDbContext when constructed.
 */
using System;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore.Repositories
{
    public class EfInstallmentCaseTransactionRepository : ZalnoRenRepository<InstallmentCaseTransactionEntity, Guid>,
        IInstallmentCaseTransactionRepository
    {
        public EfInstallmentCaseTransactionRepository()
        {
            // The context factory is looked up through HostManager instead of injected, so it must
            // be registered before any instance is constructed; each instance sets its own context
            // from CreateDbContext.
            SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>().CreateDbContext());
        }
    }
}
