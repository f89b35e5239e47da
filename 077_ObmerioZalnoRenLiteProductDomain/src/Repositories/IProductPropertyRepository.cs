/*
 * Declares storage for product properties: the shared single-item and list operations, plus a call
 * that returns the properties kept for one product id.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;

/// <summary>
/// Name/value properties of a product.
/// </summary>
public interface IProductPropertyRepository :
    IRepository<ProductPropertyEntity, Guid>,
    IListRepository<ProductPropertyEntity, Guid>
{
    Task<ServiceResponse<List<ProductPropertyEntity>>> GetPropertiesAsync(Guid productId);
}
