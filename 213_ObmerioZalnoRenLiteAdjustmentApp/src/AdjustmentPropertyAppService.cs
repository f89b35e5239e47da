/*
 * Serves adjustment properties as DTOs over a repository: it lists the properties of one
 * adjustment, adds one, and updates one by id. Every repository result passes through Map, which
 * carries the status, message and error fields over to a DTO response. Updates load the stored
 * entity first, apply the DTO onto it, and then save that instance.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.AdjustmentProperties;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Application.AdjustmentProperties
{
    public class AdjustmentPropertyAppService : IAdjustmentPropertyAppService
    {
        private readonly IAdjustmentPropertyRepository adjustmentPropertyRepository;

        public AdjustmentPropertyAppService(IAdjustmentPropertyRepository adjustmentPropertyRepository)
        {
            this.adjustmentPropertyRepository = adjustmentPropertyRepository;
        }

        public async Task<ServiceResponse<List<AdjustmentPropertyDto>>> GetByAdjustmentIdAsync(Guid adjustmentId)
        {
            var result = await adjustmentPropertyRepository.GetPropertiesAsync(adjustmentId);

            // Each entity is written into a fresh DTO, so the list keeps the repository's order.
            return Map(result, list => list.Select(e => e.EntityToModel(new AdjustmentPropertyDto())).ToList());
        }

        public async Task<ServiceResponse<AdjustmentPropertyDto>> AddAsync(AdjustmentPropertyDto dto, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dto);

            var result = await ((IRepository<AdjustmentPropertyEntity, Guid>)adjustmentPropertyRepository).AddAsync(dto.ModelToEntity(new AdjustmentPropertyEntity()), autoSave);

            return Map(result, e => e.EntityToModel(new AdjustmentPropertyDto()));
        }

        public async Task<ServiceResponse<AdjustmentPropertyDto>> UpdateAsync(Guid id, AdjustmentPropertyDto dto, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dto);

            var existing = await ((IRepository<AdjustmentPropertyEntity, Guid>)adjustmentPropertyRepository).GetByIdAsync(id);

            // A failed or empty lookup returns at once. If the lookup failed but still carried an
            // entity, the caller gets its own unchanged dto back with the failure message. If no
            // entity was found, Data is null.
            if (!existing.IsSuccess || existing.Data == null)
                return Map(existing, _ => dto);

            // The DTO is applied onto the loaded entity rather than a new one, and that same
            // instance is what gets saved under id.
            dto.ModelToEntity(existing.Data);

            var result = await ((IRepository<AdjustmentPropertyEntity, Guid>)adjustmentPropertyRepository).UpdateAsync(id, existing.Data, autoSave);

            return Map(result, e => e.EntityToModel(new AdjustmentPropertyDto()));
        }

        /// <summary>
        /// The map function runs only when Data is not null, so a failed response with no payload
        /// never reaches it and keeps Data as default.
        /// </summary>
        private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, Func<TSource, TResult> map)
        {
            return new ServiceResponse<TResult>
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception,
                Data = response.Data != null ? map(response.Data) : default
            };
        }
    }
}
