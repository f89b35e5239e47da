/*
 * Adapts stock transaction repository calls that also cover detail rows to DTO-based service
 * calls. Add and update turn the incoming DTO into a new entity with ModelToEntity and pass it to
 * the repository. The repository's status fields (IsSuccess, Message, MessageKey, Details,
 * Exception) are copied into a new ServiceResponse, and any returned entity is turned back into a
 * fresh DTO. Delete first loads the stored entity by the DTO's Id and hands that entity to the
 * repository.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.StockTransactions;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Stock.Application.StockTransactions
{
    public class StockTransactionAppService(IStockTransactionRepository stockTransactionRepository) : StockTransactionAppService<CreateStockTransactionInput, UpdateStockTransactionInput, StockTransactionDto>(stockTransactionRepository), IStockTransactionAppService
    {
        /// <summary>
        /// Kept with its derived interface type so the detail-aware repository methods below can be
        /// called on it.
        /// </summary>
        private readonly IStockTransactionRepository stockTransactionRepository = stockTransactionRepository;

        public async Task<ServiceResponse<StockTransactionDto>> AddWithDetailsAsync(StockTransactionDto dto)
        {
            ArgumentNullException.ThrowIfNull(dto);

            // Mapping into a new, empty entity means the entity sent to the repository holds only
            // what ModelToEntity copies from the DTO.
            ServiceResponse<StockTransactionEntity> createdEntity = await stockTransactionRepository.AddWithDetailsAsync(
                dto.ModelToEntity<StockTransactionDto, StockTransactionEntity>(new StockTransactionEntity()));

            return new ServiceResponse<StockTransactionDto>()
            {
                IsSuccess = createdEntity.IsSuccess,
                Message = createdEntity.Message,
                MessageKey = createdEntity.MessageKey,
                Details = createdEntity.Details,
                Exception = createdEntity.Exception,
                Data = createdEntity.Data == null ? null : createdEntity.Data.EntityToModel<StockTransactionDto, StockTransactionEntity>(new StockTransactionDto())
            };
        }

        public async Task<ServiceResponse<bool>> DeleteWithDetailsAsync(StockTransactionDto dto)
        {
            ArgumentNullException.ThrowIfNull(dto);

            // Only dto.Id is read here, so any other values in the DTO have no effect on the
            // delete.
            ServiceResponse<StockTransactionEntity> existing = await stockTransactionRepository.GetByIdAsync(dto.Id);

            // If the lookup succeeds but finds no record, the caller gets IsSuccess true with Data
            // false, so both fields must be checked.
            if (!existing.IsSuccess || existing.Data == null)
            {
                return new ServiceResponse<bool>()
                {
                    IsSuccess = existing.IsSuccess,
                    Message = existing.Message,
                    MessageKey = existing.MessageKey,
                    Details = existing.Details,
                    Exception = existing.Exception,
                    Data = false
                };
            }

            // The stored entity, not one built from the DTO, is deleted, and the repository's
            // response is returned unchanged.
            return await stockTransactionRepository.DeleteWithDetailsAsync(existing.Data);
        }

        public async Task<ServiceResponse<StockTransactionDto>> UpdateWithDetailsAsync(Guid id, StockTransactionDto dto)
        {
            ArgumentNullException.ThrowIfNull(dto);

            // The target comes from the id argument, which is passed separately from the mapped
            // DTO; this method does not compare it with dto.Id.
            ServiceResponse<StockTransactionEntity> updatedEntity = await stockTransactionRepository.UpdateWithDetailsAsync(
                id,
                dto.ModelToEntity<StockTransactionDto, StockTransactionEntity>(new StockTransactionEntity()));

            return new ServiceResponse<StockTransactionDto>()
            {
                IsSuccess = updatedEntity.IsSuccess,
                Message = updatedEntity.Message,
                MessageKey = updatedEntity.MessageKey,
                Details = updatedEntity.Details,
                Exception = updatedEntity.Exception,
                Data = updatedEntity.Data == null ? null : updatedEntity.Data.EntityToModel<StockTransactionDto, StockTransactionEntity>(new StockTransactionDto())
            };
        }
    }
}
