/*
 * Handles product properties by converting between DTOs and entities around each repository call.
 * Each repository response is rewrapped by Map, which keeps its status, messages, details and
 * exception and converts only the payload. Update reads the stored entity before it writes. Delete
 * returns the repository's response as it is.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Products
{
    public class ProductPropertyAppService : IProductPropertyAppService
    {
        private readonly IProductPropertyRepository productPropertyRepository;

        public ProductPropertyAppService(IProductPropertyRepository productPropertyRepository)
        {
            this.productPropertyRepository = productPropertyRepository;
        }

        public async Task<ServiceResponse<List<ProductPropertyDto>>> GetByProductIdAsync(Guid productId)
        {
            var response = await productPropertyRepository.GetPropertiesAsync(productId);
            // An empty property list gives an empty DTO list. A null list stays null.
            return Map(response, list => list.Select(e => e.EntityToModel(new ProductPropertyDto())).ToList());
        }

        public async Task<ServiceResponse<ProductPropertyDto>> AddAsync(ProductPropertyDto dto, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dto);
            var entity = dto.ModelToEntity(new ProductPropertyEntity());
            var response = await productPropertyRepository.AddAsync(entity, autoSave);
            return Map(response, e => e.EntityToModel(new ProductPropertyDto()));
        }

        public async Task<ServiceResponse<ProductPropertyDto>> UpdateAsync(Guid id, ProductPropertyDto dto, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dto);
            var existing = await productPropertyRepository.GetByIdAsync(id);
            // The stored entity must exist before anything is written. A failed or empty lookup
            // stops the update before the repository's UpdateAsync is called.
            if (!existing.IsSuccess || existing.Data is null)
            {
                // The caller gets the lookup's status and messages. Data is null when nothing was
                // found. It is the caller's own dto when the lookup failed but still returned an
                // entity.
                return Map(existing, _ => dto);
            }

            // The dto's values are written onto the loaded entity, and that same object is sent to
            // UpdateAsync.
            dto.ModelToEntity(existing.Data);
            var response = await productPropertyRepository.UpdateAsync(id, existing.Data, autoSave);
            return Map(response, e => e.EntityToModel(new ProductPropertyDto()));
        }

        public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
            => productPropertyRepository.DeleteAsync(id, autoSave);

        /// <summary>
        /// The map delegate runs only when Data is non-null, so it never gets null. If the delegate
        /// throws, the exception propagates; it is not stored in the response.
        /// </summary>
        private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, Func<TSource, TResult> map)
            => new()
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception,
                Data = response.Data is null ? default : map(response.Data)
            };
    }
}
