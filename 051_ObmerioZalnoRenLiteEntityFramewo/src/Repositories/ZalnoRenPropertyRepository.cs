using Obmerio.Core.Data;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;

/// <summary>
/// Name/value property rows of one master record, served as IGenericPropertyService: the MasterId of
/// an item is the id of that record. Each item is saved on its own, not in one transaction.
/// </summary>
public abstract class ZalnoRenPropertyRepository<TEntity> : ZalnoRenRepository<TEntity, Guid>, IGenericPropertyService
    where TEntity : Entity<Guid>, new()
{
    /// <summary>
    /// Returns the property rows of one master record.
    /// </summary>
    public abstract Task<ServiceResponse<List<TEntity>>> GetPropertiesAsync(Guid masterId);

    /// <summary>
    /// Copies the master id, name and value of the item onto the entity and returns the entity.
    /// </summary>
    protected abstract TEntity ToEntity(GenericPropertyItem item, TEntity entity);

    protected abstract GenericPropertyItem ToItem(TEntity entity);

    public async Task<ServiceResponse<List<GenericPropertyItem>>> GetItemListAsync(Guid masterId)
        => ToItems(await GetPropertiesAsync(masterId));

    public async Task<ServiceResponse<GenericPropertyItem>> AddItemAsync(GenericPropertyItem item)
        => ToItem(await AddAsync(ToEntity(item, new TEntity())));

    public async Task<ServiceResponse<List<GenericPropertyItem>>> AddItemsAsync(List<GenericPropertyItem> items)
        => ToItems(await AddManyAsync(items.Select(i => ToEntity(i, new TEntity())).ToList()));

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

    /// <summary>
    /// Saves the items one by one; on the first failure returns that response with the items saved so far.
    /// </summary>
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

    private ServiceResponse<GenericPropertyItem> ToItem(ServiceResponse<TEntity> response)
        => ServiceResponseBuilder.FromResult(response, response.Data is null ? null! : ToItem(response.Data));

    private ServiceResponse<List<GenericPropertyItem>> ToItems(ServiceResponse<List<TEntity>> response)
        => ServiceResponseBuilder.FromResult(response, response.Data?.Select(ToItem).ToList()!);
}
