using System.Collections.Generic;
using System.Threading.Tasks;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Domain.DataServices
{
    /// <summary>
    /// Defines the contract for Adjustment data services, extending the base data service with domain-specific methods.
    /// </summary>
    public interface IAdjustmentDataService :
        IDataService<AdjustmentEntity, Guid>,
        IListDataService<AdjustmentEntity, Guid>,
        IBaseDataService
    {
        /// <summary>
        /// Gets all properties for a specific adjustment
        /// </summary>
        Task<ServiceResponse<List<Entities.AdjustmentPropertyEntity>>> GetPropertiesAsync(Guid adjustmentId);

        /// <summary>
        /// Adds a new adjustment property
        /// </summary>
        Task<ServiceResponse<Entities.AdjustmentPropertyEntity>> AddPropertyAsync(Entities.AdjustmentPropertyEntity entity);

        /// <summary>
        /// Updates an existing adjustment property
        /// </summary>
        Task<ServiceResponse<Entities.AdjustmentPropertyEntity>> UpdatePropertyAsync(Guid id, Entities.AdjustmentPropertyEntity entity);

        /// <summary>
        /// Deletes an adjustment property
        /// </summary>
        Task<ServiceResponse<bool>> DeletePropertyAsync(Guid id);
    }
}
