/*
 * Reads the properties of one product by its id and adds, updates or deletes single entries, each
 * result wrapped in a ServiceResponse.
 */
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products
{
    public interface IProductPropertyAppService
    {
        Task<ServiceResponse<List<ProductPropertyDto>>> GetByProductIdAsync(Guid productId);
        /// <summary>
        /// autoSave defaults to true on each write method.
        /// </summary>
        Task<ServiceResponse<ProductPropertyDto>> AddAsync(ProductPropertyDto dto, bool autoSave = true);
        Task<ServiceResponse<ProductPropertyDto>> UpdateAsync(Guid id, ProductPropertyDto dto, bool autoSave = true);
        Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true);
    }
}
