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
public class EfProductPropertyRepository : ZalnoRenRepository<ProductPropertyEntity, Guid>,
    IProductPropertyRepository, IGenericPropertyService
{
    public EfProductPropertyRepository()
    {
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<ProductsDbContext>>().CreateDbContext());
    }

    public Task<ServiceResponse<List<ProductPropertyEntity>>> GetPropertiesAsync(Guid productId)
        => ReadListAsync(x => x.ProductId == productId);

    public async Task<ServiceResponse<List<GenericPropertyItem>>> GetItemListAsync(Guid adjustmentId)
        => ToItems(await GetPropertiesAsync(adjustmentId));

    public async Task<ServiceResponse<GenericPropertyItem>> AddItemAsync(GenericPropertyItem item)
        => ToItem(await AddAsync(ToEntity(item, new ProductPropertyEntity())));

    public async Task<ServiceResponse<List<GenericPropertyItem>>> AddItemsAsync(List<GenericPropertyItem> items)
        => ToItems(await AddManyAsync(items.Select(i => ToEntity(i, new ProductPropertyEntity())).ToList()));

    public async Task<ServiceResponse<GenericPropertyItem>> UpdateItemAsync(GenericPropertyItem item)
    {
        // The stored row is changed in place, so its InternalId and LegacyId are kept.
        var existing = await GetByIdAsync(item.Id);
        if (!existing.TryGetData(out var entity) || entity is null)
            return ServiceResponseBuilder.FromResult<GenericPropertyItem>(existing, null!, false);

        return ToItem(await UpdateAsync(item.Id, ToEntity(item, entity)));
    }

    public Task<ServiceResponse<List<GenericPropertyItem>>> UpdateItemsAsync(List<GenericPropertyItem> items)
        => SaveEachAsync(items, UpdateItemAsync);

    /// <summary>
    /// An item without an id is added, any other is updated; stops at the first failure.
    /// </summary>
    public Task<ServiceResponse<List<GenericPropertyItem>>> UpsertItemsAsync(List<GenericPropertyItem> items)
        => SaveEachAsync(items, i => i.Id == Guid.Empty ? AddItemAsync(i) : UpdateItemAsync(i));

    public Task<ServiceResponse<bool>> DeleteItemAsync(GenericPropertyItem item)
        => DeleteAsync(item.Id);

    private static async Task<ServiceResponse<List<GenericPropertyItem>>> SaveEachAsync(
        List<GenericPropertyItem> items, Func<GenericPropertyItem, Task<ServiceResponse<GenericPropertyItem>>> save)
    {
        List<GenericPropertyItem> saved = [];
        foreach (var item in items)
        {
            var response = await save(item);
            if (!response.TryGetData(out var data) || data is null)
                return ServiceResponseBuilder.FromResult(response, saved, false);
            saved.Add(data);
        }

        return ServiceResponseBuilder.Success(saved);
    }

    private static ProductPropertyEntity ToEntity(GenericPropertyItem item, ProductPropertyEntity entity)
    {
        entity.ProductId = item.MasterId;
        entity.Name = item.Name;
        entity.Value = item.Value;
        return entity;
    }

    private static GenericPropertyItem ToItem(ProductPropertyEntity e)
        => new() { Id = e.Id, MasterId = e.ProductId ?? Guid.Empty, Name = e.Name, Value = e.Value };

    private static ServiceResponse<GenericPropertyItem> ToItem(ServiceResponse<ProductPropertyEntity> response)
        => ServiceResponseBuilder.FromResult(response, response.Data is null ? null! : ToItem(response.Data));

    private static ServiceResponse<List<GenericPropertyItem>> ToItems(ServiceResponse<List<ProductPropertyEntity>> response)
        => ServiceResponseBuilder.FromResult(response, response.Data?.Select(ToItem).ToList()!);
}
