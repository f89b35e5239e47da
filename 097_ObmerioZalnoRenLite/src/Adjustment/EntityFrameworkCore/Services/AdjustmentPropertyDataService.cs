/*
 * Provides the data service for adjustment property entities, inheriting its operations from the
 * ZalnoRen base and only binding its own context, created at construction from the adjustments
 * context factory resolved through HostManager.
 */
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;

namespace Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore.Services;

public class AdjustmentPropertyDataService : ZalnoRenDataService<AdjustmentPropertyEntity, int>, IAdjustmentPropertyDataService
{
    public AdjustmentPropertyDataService()
    {
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<AdjustmentsDbContext>>().CreateDbContext());
    }
}
