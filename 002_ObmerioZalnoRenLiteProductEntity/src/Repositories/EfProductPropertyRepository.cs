/*
 * Stores a product's name/value properties. Reads for a product are filtered by ProductId. The two
 * mapping overrides translate between the generic property item, whose MasterId carries the
 * product id, and the entity.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Repositories;

/// <summary>
/// Name/value properties of products. As IGenericPropertyService the master id of an item is the
/// product id.
/// </summary>
public class EfProductPropertyRepository : ZalnoRenPropertyRepository<ProductPropertyEntity>,
    IProductPropertyRepository
{
    public EfProductPropertyRepository()
    {
        // Each repository builds its own context from the products context factory when it is
        // constructed.
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<ProductsDbContext>>().CreateDbContext());
    }

    public override Task<ServiceResponse<List<ProductPropertyEntity>>> GetPropertiesAsync(Guid productId)
        => ReadListAsync(x => x.ProductId == productId);

    protected override ProductPropertyEntity ToEntity(GenericPropertyItem item, ProductPropertyEntity entity)
    {
        // Only the product id, name and value are copied. The entity's Id is left as the caller
        // supplied it.
        entity.ProductId = item.MasterId;
        entity.Name = item.Name;
        entity.Value = item.Value;
        return entity;
    }

    /// <summary>
    /// A property with no ProductId comes back with MasterId set to Guid.Empty.
    /// </summary>
    protected override GenericPropertyItem ToItem(ProductPropertyEntity e)
        => new() { Id = e.Id, MasterId = e.ProductId ?? Guid.Empty, Name = e.Name, Value = e.Value };
}
