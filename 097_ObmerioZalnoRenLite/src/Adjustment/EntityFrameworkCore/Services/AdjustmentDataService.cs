/*
 * Serves adjustment records through the shared ZalnoRen data service base and adds property
 * operations that forward to the adjustment property data service. Item methods copy AdjustmentId,
 * Name and Value between AdjustmentPropertyItem and AdjustmentPropertyEntity in both directions,
 * and copy Id where the target takes it. The batch methods queue each add or update with a second
 * argument of false, then call SaveChangesAsync once, and only when every queued step succeeded.
 * If any step failed, they return the first step's response with an empty list.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;

namespace Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore.Services;

public class AdjustmentDataService
    : ZalnoRenDataService<AdjustmentEntity, int>, IAdjustmentDataService, IAdjustmentPropertyService
{
    /// <summary>
    /// Expression-bodied, so every access calls HostManager.GetRequiredService again instead of
    /// reusing a stored instance.
    /// </summary>
    private IAdjustmentPropertyDataService _propertyDataService =>
        HostManager.GetRequiredService<IAdjustmentPropertyDataService>();

    public AdjustmentDataService()
    {
        // Builds this service's own context from the factory at construction, so HostManager must
        // already resolve IGenericDbContextFactory<AdjustmentsDbContext> when the service is
        // created.
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<AdjustmentsDbContext>>().CreateDbContext());
    }

    /// <summary>
    /// Matches properties on AdjustmentId and returns the property service's response unchanged.
    /// </summary>
    public async Task<ServiceResponse<List<AdjustmentPropertyEntity>>> GetPropertiesAsync(int adjustmentId)
        => await _propertyDataService.GetListAsync(x => x.AdjustmentId == adjustmentId);

    public async Task<ServiceResponse<AdjustmentPropertyEntity>> AddPropertyAsync(AdjustmentPropertyEntity entity)
        => await _propertyDataService.AddAsync(entity);

    public async Task<ServiceResponse<AdjustmentPropertyEntity>> UpdatePropertyAsync(int id, AdjustmentPropertyEntity entity)
        => await _propertyDataService.UpdateAsync(id, entity);

    public async Task<ServiceResponse<bool>> DeletePropertyAsync(int id)
        => await _propertyDataService.DeleteAsync(id);

    public async Task<ServiceResponse<List<AdjustmentPropertyItem>>> GetItemListAsync(int adjustmentId)
    {
        var result = await _propertyDataService.GetListAsync(x => x.AdjustmentId == adjustmentId);
        // On failure, the response's status is kept but an empty list is given as data instead of
        // the failed data.
        if (!result.IsSuccess)
        {
            return ServiceResponseBuilder.FromResult(result, new List<AdjustmentPropertyItem>());
        }

        var items = new List<AdjustmentPropertyItem>();
        foreach (var entity in result.Data)
        {
            items.Add(new AdjustmentPropertyItem
            {
                Id = entity.Id,
                AdjustmentId = entity.AdjustmentId,
                Name = entity.Name,
                Value = entity.Value
            });
        }

        return ServiceResponseBuilder.FromResult(result, items);
    }

    public async Task<ServiceResponse<AdjustmentPropertyItem>> AddItemAsync(AdjustmentPropertyItem item)
    {
        var result = await _propertyDataService.AddAsync(new AdjustmentPropertyEntity
        {
            AdjustmentId = item.AdjustmentId,
            Name = item.Name,
            Value = item.Value
        });
        // The returned item is built from the input, not from result.Data, so its Id is whatever
        // the caller sent, for example 0 for a new item, and not any key taken from the add
        // response.
        return ServiceResponseBuilder.FromResult(result, new AdjustmentPropertyItem
        {
            AdjustmentId = item.AdjustmentId,
            Id = item.Id,
            Name = item.Name,
            Value = item.Value
        });
    }

    /// <summary>
    /// Only item.Id is used, and the other fields of the item are ignored.
    /// </summary>
    public Task<ServiceResponse<bool>> DeleteItemAsync(AdjustmentPropertyItem item)
        => _propertyDataService.DeleteAsync(item.Id);

    public async Task<ServiceResponse<List<AdjustmentPropertyItem>>> AddItemsAsync(List<AdjustmentPropertyItem> items)
    {
        var results = new List<ServiceResponse<AdjustmentPropertyEntity>>();
        foreach (var item in items)
        {
            // Passing false queues the add so that every item is saved together by the single
            // SaveChangesAsync call below.
            var result = await _propertyDataService.AddAsync(new AdjustmentPropertyEntity
            {
                AdjustmentId = item.AdjustmentId,
                Name = item.Name,
                Value = item.Value
            }, false);
            results.Add(result);
        }

        // An empty input list skips this branch and reaches results.First(), which throws
        // InvalidOperationException on an empty sequence.
        if (results.Count > 0 && results.All(r => r.IsSuccess))
        {
            var saveChangesResult = await _propertyDataService.SaveChangesAsync();
            // Items are mapped from each add response's entity in input order, while the returned
            // status comes from the save.
            var successList = results.Select(r => new AdjustmentPropertyItem
            {
                Id = r.Data.Id,
                AdjustmentId = r.Data.AdjustmentId,
                Name = r.Data.Name,
                Value = r.Data.Value
            }).ToList();
            return ServiceResponseBuilder.FromResult(saveChangesResult, successList);
        }

        // The first response is the source even if that step succeeded: with three items where
        // only the third failed, the first item's response is passed with an empty list.
        return ServiceResponseBuilder.FromResult(results.First(), new List<AdjustmentPropertyItem>());
    }

    public async Task<ServiceResponse<AdjustmentPropertyItem>> UpdateItemAsync(AdjustmentPropertyItem item)
    {
        var result = await _propertyDataService.UpdateAsync(item.Id, new AdjustmentPropertyEntity
        {
            Id = item.Id,
            AdjustmentId = item.AdjustmentId,
            Name = item.Name,
            Value = item.Value
        });
        // As in AddItemAsync, the returned item echoes the input rather than the entity in the
        // update response.
        return ServiceResponseBuilder.FromResult(result, new AdjustmentPropertyItem
        {
            AdjustmentId = item.AdjustmentId,
            Id = item.Id,
            Name = item.Name,
            Value = item.Value
        });
    }

    public async Task<ServiceResponse<List<AdjustmentPropertyItem>>> UpdateItemsAsync(List<AdjustmentPropertyItem> items)
    {
        var results = new List<ServiceResponse<AdjustmentPropertyEntity>>();
        foreach (var item in items)
        {
            // Updates are queued with false and saved once below, following the same rules as
            // AddItemsAsync, including the exception on an empty list.
            var result = await _propertyDataService.UpdateAsync(item.Id, new AdjustmentPropertyEntity
            {
                Id = item.Id,
                AdjustmentId = item.AdjustmentId,
                Name = item.Name,
                Value = item.Value
            }, false);
            results.Add(result);
        }

        if (results.Count > 0 && results.All(r => r.IsSuccess))
        {
            var saveChangesResult = await _propertyDataService.SaveChangesAsync();
            var successList = results.Select(r => new AdjustmentPropertyItem
            {
                Id = r.Data.Id,
                AdjustmentId = r.Data.AdjustmentId,
                Name = r.Data.Name,
                Value = r.Data.Value
            }).ToList();
            return ServiceResponseBuilder.FromResult(saveChangesResult, successList);
        }

        return ServiceResponseBuilder.FromResult(results.First(), new List<AdjustmentPropertyItem>());
    }

    public async Task<ServiceResponse<List<AdjustmentPropertyItem>>> UpsertItemsAsync(List<AdjustmentPropertyItem> items)
    {
        var results = new List<ServiceResponse<AdjustmentPropertyEntity>>();
        foreach (var item in items)
        {
            var existing = await _propertyDataService.GetByIdAsync(item.Id);
            // A null lookup result leads to an add whose new entity omits item.Id. Any other
            // result leads to an update keyed by item.Id.
            if (existing is null)
            {
                var result = await _propertyDataService.AddAsync(new AdjustmentPropertyEntity
                {
                    AdjustmentId = item.AdjustmentId,
                    Name = item.Name,
                    Value = item.Value
                }, false);
                results.Add(result);
            }
            else
            {
                var updateResult = await _propertyDataService.UpdateAsync(item.Id, new AdjustmentPropertyEntity
                {
                    Id = item.Id,
                    AdjustmentId = item.AdjustmentId,
                    Name = item.Name,
                    Value = item.Value
                }, false);
                results.Add(updateResult);
            }
        }

        // Adds and updates are mixed in one batch, and a single failure of either kind prevents
        // the save.
        if (results.Count > 0 && results.All(r => r.IsSuccess))
        {
            var saveChangesResult = await _propertyDataService.SaveChangesAsync();
            var successList = results.Select(r => new AdjustmentPropertyItem
            {
                Id = r.Data.Id,
                AdjustmentId = r.Data.AdjustmentId,
                Name = r.Data.Name,
                Value = r.Data.Value
            }).ToList();
            return ServiceResponseBuilder.FromResult(saveChangesResult, successList);
        }

        return ServiceResponseBuilder.FromResult(results.First(), new List<AdjustmentPropertyItem>());
    }
}
