using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Domain.Repositories;

/// <summary>
/// Business profile records; adds nothing to the generic repository contract.
/// </summary>
public interface IAdjustmentRepository :
    IRepository<AdjustmentEntity, Guid>,
    IListRepository<AdjustmentEntity, Guid>
{
}
