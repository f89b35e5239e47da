/*
 * Keeps the name/value property rows of adjustments and exposes them to generic property screens.
 * Each instance opens its own AdjustmentsDbContext from the factory that the active provider
 * module registered, so that module must be loaded first. Single-item calls go straight to the
 * base repository. The list calls pass false to AddAsync and UpdateAsync and commit once through
 * SaveChangesAsync, while ToEntity and ToItem translate between entity and item.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;

namespace Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore.Repositories;

/// <summary>
/// Named setting values of the adjustments. As IGenericPropertyService the options screens read
/// and write them as items whose MasterId is the AdjustmentId.
/// </summary>
public class EfAdjustmentPropertyRepository : ZalnoRenRepository<AdjustmentPropertyEntity, Guid>, IAdjustmentPropertyRepository, IGenericPropertyService
{
    public EfAdjustmentPropertyRepository() : base() => SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<AdjustmentsDbContext>>().CreateDbContext());

    public Task<ServiceResponse<List<AdjustmentPropertyEntity>>> GetPropertiesAsync(Guid adjustmentId)
        => GetListAsync(x => x.AdjustmentId == adjustmentId);

    public async Task<ServiceResponse<List<GenericPropertyItem>>> GetItemListAsync(Guid adjustmentId)
    {
        var result = await GetPropertiesAsync(adjustmentId);
        // Keeps the read's status; the list is null when the read returned no data.
        return ServiceResponseBuilder.FromResult(result, result.Data?.Select(ToItem).ToList());
    }

    public async Task<ServiceResponse<GenericPropertyItem>> AddItemAsync(GenericPropertyItem item)
    {
        var result = await AddAsync(ToEntity(item, new AdjustmentPropertyEntity()));
        return ServiceResponseBuilder.FromResult(result, result.Data is null ? null : ToItem(result.Data));
    }

    public Task<ServiceResponse<List<GenericPropertyItem>>> AddItemsAsync(List<GenericPropertyItem> items)
        => SaveItemsAsync(items, add: true);

    public async Task<ServiceResponse<GenericPropertyItem>> UpdateItemAsync(GenericPropertyItem item)
    {
        // Loading the stored row first means only AdjustmentId, Name and Value are overwritten, so
        // InternalId and LegacyId keep their values; a failed read or an unknown Id returns that
        // status with no item.
        var existing = await GetByIdAsync(item.Id);
        if (!existing.IsSuccess || existing.Data is null)
            return ServiceResponseBuilder.FromResult<GenericPropertyItem>(existing, null);

        var result = await UpdateAsync(item.Id, ToEntity(item, existing.Data));
        return ServiceResponseBuilder.FromResult(result, result.Data is null ? null : ToItem(result.Data));
    }

    public Task<ServiceResponse<List<GenericPropertyItem>>> UpdateItemsAsync(List<GenericPropertyItem> items)
        => SaveItemsAsync(items, add: false);

    /// <summary>
    /// An item with an empty Id is added as a new row; one carrying an Id updates that row.
    /// </summary>
    public Task<ServiceResponse<List<GenericPropertyItem>>> UpsertItemsAsync(List<GenericPropertyItem> items)
        => SaveItemsAsync(items, add: null);

    /// <summary>
    /// Only the item's Id is used.
    /// </summary>
    public Task<ServiceResponse<bool>> DeleteItemAsync(GenericPropertyItem item) => DeleteAsync(item.Id);

    /// <summary>
    /// Stages every item and saves them together only when every step succeeded, so one failure
    /// saves nothing.
    /// </summary>
    private async Task<ServiceResponse<List<GenericPropertyItem>>> SaveItemsAsync(List<GenericPropertyItem> items, bool? add)
    {
        var entities = new List<AdjustmentPropertyEntity>();
        foreach (var item in items)
        {
            ServiceResponse<AdjustmentPropertyEntity> result;
            // With add null, each item decides by its Id: for items [Empty, X] the first is added
            // and the second updates row X. With true every item is added, and with false every
            // item is updated.
            if (add ?? item.Id == Guid.Empty)
            {
                result = await AddAsync(ToEntity(item, new AdjustmentPropertyEntity()), false);
            }
            else
            {
                var existing = await GetByIdAsync(item.Id);
                if (!existing.IsSuccess || existing.Data is null)
                    return ServiceResponseBuilder.FromResult<List<GenericPropertyItem>>(existing, null);

                result = await UpdateAsync(item.Id, ToEntity(item, existing.Data), false);
            }

            if (!result.IsSuccess || result.Data is null)
                return ServiceResponseBuilder.FromResult<List<GenericPropertyItem>>(result, null);

            entities.Add(result.Data);
        }

        var saved = await SaveChangesAsync();
        // On success the staged entities come back as items; a failed save returns its status with
        // null data.
        return ServiceResponseBuilder.FromResult(saved, saved.IsSuccess ? entities.Select(ToItem).ToList() : null);
    }

    private static AdjustmentPropertyEntity ToEntity(GenericPropertyItem item, AdjustmentPropertyEntity entity)
    {
        // The item's Id is never copied: a new entity keeps whatever Id it was created with, and
        // an update keeps the loaded row's.
        entity.AdjustmentId = item.MasterId;
        entity.Name = item.Name;
        entity.Value = item.Value;
        return entity;
    }

    /// <summary>
    /// A null AdjustmentId becomes Guid.Empty.
    /// </summary>
    private static GenericPropertyItem ToItem(AdjustmentPropertyEntity entity) => new()
    {
        Id = entity.Id,
        MasterId = entity.AdjustmentId ?? Guid.Empty,
        Name = entity.Name,
        Value = entity.Value
    };
}
