using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Domain.Repositories;

/// <summary>
/// Named setting values of the business profiles.
/// </summary>
public interface IAdjustmentPropertyRepository :
    IRepository<AdjustmentPropertyEntity, Guid>,
    IListRepository<AdjustmentPropertyEntity, Guid>
{
    /// <summary>
    /// Returns the property rows of one adjustment.
    /// </summary>
    Task<ServiceResponse<List<AdjustmentPropertyEntity>>> GetPropertiesAsync(Guid adjustmentId);
}
