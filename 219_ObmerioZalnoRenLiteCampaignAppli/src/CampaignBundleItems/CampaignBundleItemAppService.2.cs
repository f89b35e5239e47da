/*
 * Translates between caller DTOs and CampaignBundleItemEntity around a bundle item repository.
 * Each repository ServiceResponse is rewrapped by a Map overload that copies IsSuccess, Message,
 * MessageKey, Details and Exception and converts only the Data. Writes turn DTOs into entities and
 * map the repository's returned entities back into fresh DTOs. The expression-based queries load
 * every item through GetAllAsync or ReadAllAsync, map it to TListDto and filter in memory. The
 * string and filter-descriptor queries and the count go straight to the repository. UpdateAsync
 * loads the stored entity first, copies the DTO onto it and then saves.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignBundleItems;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.CampaignBundleItems;

public class CampaignBundleItemAppService<TCreateDto, TUpdateDto, TListDto> : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    /// <summary>
    /// The repository behind every operation, set only by the constructor.
    /// </summary>
    private ICampaignBundleItemRepository ef;

    public CampaignBundleItemAppService(ICampaignBundleItemRepository campaignBundleItemRepository)
    {
        this.ef = campaignBundleItemRepository;
    }

    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        var bundleItem = await ef.GetByIdAsync(id);
        return Map(bundleItem);
    }

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        var bundleItem = await ef.ReadByIdAsync(id);
        return Map(bundleItem);
    }

    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        // The returned DTO is built from the entity the repository gives back, not echoed from the
        // input.
        var response = await ef.AddAsync(dto.ModelToEntity<TCreateDto, CampaignBundleItemEntity>(new CampaignBundleItemEntity()), autoSave);
        var result = response.Data.EntityToModel(new TCreateDto());
        return Map(response, result);
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        var response = await ef.AddManyAsync(dtos.Select(d => d.ModelToEntity<TCreateDto, CampaignBundleItemEntity>(new CampaignBundleItemEntity())), autoSave);
        var result = response.Data.Select(e => e.EntityToModel(new TCreateDto())).ToList();
        return Map(response, result);
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        var getResponse = await ef.GetByIdAsync(id);
        // If the lookup fails or finds nothing, the lookup's status is returned. When Data is
        // null, the dto-based Map returns default Data, so the input dto is not handed back in the
        // not-found case.
        if (!getResponse.IsSuccess || getResponse.Data == null)
        {
            return Map(getResponse, dto);
        }

        // Copies the DTO values onto the loaded entity. UpdateAsync then receives that same
        // instance, so this step must come before the save.
        dto.ModelToEntity(getResponse.Data);
        var response = await ef.UpdateAsync(id, getResponse.Data, autoSave);
        var result = response.Data.EntityToModel(new TUpdateDto());
        return Map(response, result);
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        // Unlike UpdateAsync, nothing is loaded first. Each DTO goes into a fresh entity, so the
        // repository receives entities built only from the DTO values.
        var response = await ef.UpdateManyAsync(dtos.Select(d => d.ModelToEntity<TUpdateDto, CampaignBundleItemEntity>(new CampaignBundleItemEntity())), autoSave);
        var result = response.Data.Select(e => e.EntityToModel(new TUpdateDto())).ToList();
        return Map(response, result);
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        return ef.DeleteAsync(id, autoSave);
    }

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return ef.DeleteManyAsync(ids, autoSave);
    }

    /// <summary>
    /// The predicate is compiled and run over the mapped TListDto list in memory. If GetAllAsync
    /// yields null Data, Map skips the lambda and Data is default(bool), which is false, while the
    /// repository's IsSuccess is kept.
    /// </summary>
    public async Task<ServiceResponse<bool>> AnyAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        var result = await GetAllAsync();
        return Map(result, bundleItems => bundleItems.Any(predicate.Compile()));
    }

    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        var result = await GetAllAsync();
        // Gives null Data when no item matches, with the status still copied from the list call.
        return Map(result, bundleItems => bundleItems.AsQueryable().FirstOrDefault(predicate));
    }

    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        var response = await ef.GetAllAsync();
        return Map(response, bundleItems => bundleItems.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        var response = await ef.ReadAllAsync();
        // Same mapping as GetAllAsync; only the repository method used to load differs.
        return Map(response, bundleItems => bundleItems.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    /// <summary>
    /// Treats the repository's page data as CampaignBundleItemEntity items and maps each to
    /// TListDto. Total is copied from the repository, so the paging count reflects the full match
    /// count, not the size of this page. Null page Data gives null Data.
    /// </summary>
    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);
        var response = await ef.GetListAsync(dataSourceRequest);
        return new ServiceResponse<DataSourceResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data != null
                ? new DataSourceResult
                {
                    Data = ((IEnumerable<CampaignBundleItemEntity>)response.Data.Data).Select(e => e.EntityToModel(new TListDto())).ToList(),
                    Total = response.Data.Total
                }
                : null
        };
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        var result = await GetAllAsync();
        // Filters in memory after loading and mapping every item, not in the repository query.
        return Map(result, bundleItems => bundleItems.AsQueryable().Where(predicate).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        var result = await ReadAllAsync();
        return Map(result, bundleItems => bundleItems.AsQueryable().Where(predicate).ToList());
    }

    /// <summary>
    /// These results are bool or int, with no entity to convert, so the repository response is
    /// returned as it stands.
    /// </summary>
    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return ef.AnyAsync();
    }

    public Task<ServiceResponse<int>> CountAsync()
    {
        return ef.CountAsync();
    }

    public Task<ServiceResponse<bool>> AnyAsync(string filter)
    {
        return ef.AnyAsync(filter);
    }

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
    {
        return ef.AnyAsync(filterDescriptors);
    }

    /// <summary>
    /// Used by GetByIdAsync and ReadByIdAsync. A missing entity yields null Data, since TListDto is
    /// a class, and the status fields are still copied.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<CampaignBundleItemEntity> response)
    {
        return new ServiceResponse<TListDto>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data != null ? response.Data.EntityToModel(new TListDto()) : default
        };
    }

    /// <summary>
    /// The map function runs only when Data is non-null, so the lambdas passed in need no null
    /// checks.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, Func<TSource, TResult> map)
    {
        return new ServiceResponse<TResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data != null ? map(response.Data) : default
        };
    }

    /// <summary>
    /// Uses only whether the source Data is present. The given dto is returned when it is non-null,
    /// and default otherwise.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, TResult dto)
    {
        return new ServiceResponse<TResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data != null ? dto : default
        };
    }
}
