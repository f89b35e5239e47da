/*
 * Declares the asynchronous adjustment-property operations: listing the properties of one
 * adjustment by its id, and adding or updating a single property DTO. Each result comes wrapped in
 * a ServiceResponse, and writes take an autoSave flag that defaults to true.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Dtos;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.AdjustmentProperties;

public interface IAdjustmentPropertyAppService
{
    Task<ServiceResponse<List<AdjustmentPropertyDto>>> GetByAdjustmentIdAsync(Guid adjustmentId);
    Task<ServiceResponse<AdjustmentPropertyDto>> AddAsync(AdjustmentPropertyDto dto, bool autoSave = true);
    Task<ServiceResponse<AdjustmentPropertyDto>> UpdateAsync(Guid id, AdjustmentPropertyDto dto, bool autoSave = true);
}
