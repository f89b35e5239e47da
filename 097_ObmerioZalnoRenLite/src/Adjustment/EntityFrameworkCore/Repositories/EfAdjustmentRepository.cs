/*
 * Adjustment rows with the base repository's operations only; the constructor merely attaches a
 * new AdjustmentsDbContext from the factory the active provider module registered.
 */
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;

namespace Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore.Repositories;

public class EfAdjustmentRepository : ZalnoRenRepository<AdjustmentEntity, Guid>, IAdjustmentRepository
{
    public EfAdjustmentRepository() : base() => SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<AdjustmentsDbContext>>().CreateDbContext());
}
