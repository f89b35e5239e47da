using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;

namespace Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Repositories;

/// <summary>
/// Name/value properties of customers. As IGenericPropertyService the MasterId of an item is the
/// customer id.
/// </summary>
public class EfCustomerPropertyRepository : ZalnoRenRepository<CustomerPropertyEntity, Guid>,
    ICustomerPropertyRepository, IGenericPropertyService
{
    public EfCustomerPropertyRepository()
    {
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<CustomersDbContext>>().CreateDbContext());
    }

    public Task<ServiceResponse<List<CustomerPropertyEntity>>> GetPropertiesAsync(Guid customerId)
        => GetListAsync(x => x.CustomerId == customerId);

    public async Task<ServiceResponse<List<GenericPropertyItem>>> GetItemListAsync(Guid adjustmentId)
        => ToItems(await GetPropertiesAsync(adjustmentId));

    public async Task<ServiceResponse<GenericPropertyItem>> AddItemAsync(GenericPropertyItem item)
        => ToItem(await AddAsync(ToEntity(item, new CustomerPropertyEntity())));

    public async Task<ServiceResponse<List<GenericPropertyItem>>> AddItemsAsync(List<GenericPropertyItem> items)
        => ToItems(await AddManyAsync(items.Select(i => ToEntity(i, new CustomerPropertyEntity())).ToList()));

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

    private static CustomerPropertyEntity ToEntity(GenericPropertyItem item, CustomerPropertyEntity entity)
    {
        entity.CustomerId = item.MasterId;
        entity.Name = item.Name;
        entity.Value = item.Value;
        return entity;
    }

    private static GenericPropertyItem ToItem(CustomerPropertyEntity e)
        => new() { Id = e.Id, MasterId = e.CustomerId ?? Guid.Empty, Name = e.Name, Value = e.Value };

    private static ServiceResponse<GenericPropertyItem> ToItem(ServiceResponse<CustomerPropertyEntity> response)
        => ServiceResponseBuilder.FromResult(response, response.Data is null ? null! : ToItem(response.Data));

    private static ServiceResponse<List<GenericPropertyItem>> ToItems(ServiceResponse<List<CustomerPropertyEntity>> response)
        => ServiceResponseBuilder.FromResult(response, response.Data?.Select(ToItem).ToList()!);
}
