/*
 * Adapts a campaign repository to a generic application-service contract, converting between
 * CampaignEntity and three caller-chosen DTO types. Each read or write goes to the repository, and
 * one of the private Map overloads rebuilds its ServiceResponse: status, messages, details and
 * exception are copied, and the entity payload is replaced by DTOs built with EntityToModel.
 * Delete, count and the parameterless, filter-string and filter-descriptor Any calls return the
 * repository response untouched. Predicate-based queries instead load every campaign, map all of
 * them and evaluate the expression in memory.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;
using System.Linq.Expressions;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Campaigns;

/// <summary>
/// TCreateDto is used for add results, TUpdateDto for update results and TListDto for every read;
/// each needs a parameterless constructor so a fresh instance can be filled per entity.
/// </summary>
public class CampaignAppService<TCreateDto, TUpdateDto, TListDto>
    : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    private readonly ICampaignRepository _campaignRepository;

    public CampaignAppService(ICampaignRepository campaignRepository)
    {
        _campaignRepository = campaignRepository;
    }

    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        ServiceResponse<CampaignEntity> result = await _campaignRepository.GetByIdAsync(id);
        return Map(result);
    }

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        ServiceResponse<CampaignEntity> result = await _campaignRepository.ReadByIdAsync(id);
        return Map(result);
    }

    /// <summary>
    /// The created entity comes back from the repository and is mapped into a new TCreateDto, so
    /// values the repository sets during the add are what the caller sees, not the input dto.
    /// </summary>
    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        ServiceResponse<CampaignEntity> result = await _campaignRepository.AddAsync(dto.ModelToEntity(new CampaignEntity()), autoSave);
        TCreateDto response = result.Data.EntityToModel(new TCreateDto());

        return Map(result, response);
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        ServiceResponse<List<CampaignEntity>> result = await _campaignRepository.AddManyAsync(
            entities: dtos.Select(d => d.ModelToEntity(new CampaignEntity())),
            autoSave: autoSave);

        IEnumerable<TCreateDto> response = result.Data.Select(e => e.EntityToModel(new TCreateDto()));

        return Map(result, response.ToList());
    }

    /// <summary>
    /// Loads the stored entity first and copies the dto onto it, so only what ModelToEntity writes
    /// is changed and the rest of the stored record is kept.
    /// </summary>
    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        ServiceResponse<CampaignEntity> entity = await _campaignRepository.GetByIdAsync(id);
        // On a failed or empty lookup the lookup's status and messages are returned without an
        // update; Data ends up null here unless the lookup failed yet still carried an entity, in
        // which case it is the input dto.
        if (!entity.IsSuccess || entity.Data is null)
        {
            return Map(entity, dto);
        }

        // The return value is ignored: the update relies on ModelToEntity writing into entity.Data
        // in place before it is passed on.
        dto.ModelToEntity(entity.Data);
        ServiceResponse<CampaignEntity> result = await _campaignRepository.UpdateAsync(id, entity.Data, autoSave);
        TUpdateDto response = result.Data.EntityToModel(new TUpdateDto());

        return Map(result, response);
    }

    /// <summary>
    /// Unlike UpdateAsync, no stored records are loaded; the repository receives new CampaignEntity
    /// objects holding only what ModelToEntity copies from each dto.
    /// </summary>
    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        ServiceResponse<List<CampaignEntity>> result = await _campaignRepository.UpdateManyAsync(
            entities: dtos.Select(d => d.ModelToEntity(new CampaignEntity())),
            autoSave: autoSave);

        IEnumerable<TUpdateDto> response = result.Data.Select(e => e.EntityToModel(new TUpdateDto()));

        return Map(result, response.ToList());
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        return _campaignRepository.DeleteAsync(id, autoSave);
    }

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return _campaignRepository.DeleteManyAsync(ids, autoSave);
    }

    /// <summary>
    /// The next four predicate methods pull the full campaign list and filter it in memory, so
    /// their cost grows with the number of campaigns.
    /// </summary>
    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        ServiceResponse<List<TListDto>> campaigns = await GetAllAsync();
        // If loading fails with null Data, Map yields default, so the caller gets IsSuccess false
        // with Data false rather than an exception.
        return Map(campaigns, campaigns => campaigns.Any(predicate.Compile()));
    }

    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        ServiceResponse<List<TListDto>> campaigns = await GetAllAsync();
        // No match gives Data null, the same as a failed load, so IsSuccess is what tells the two
        // apart.
        return Map(campaigns, campaigns => campaigns.AsQueryable().FirstOrDefault(predicate));
    }

    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        ServiceResponse<List<CampaignEntity>> response = await _campaignRepository.GetAllAsync();

        return Map(response, campaigns => campaigns
            .Select(e => e.EntityToModel<TListDto, CampaignEntity>(new TListDto()))
            .ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        ServiceResponse<List<CampaignEntity>> response = await _campaignRepository.ReadAllAsync();

        return Map(response, campaigns => campaigns
            .Select(e => e.EntityToModel<TListDto, CampaignEntity>(new TListDto()))
            .ToList());
    }

    /// <summary>
    /// Grid query: the repository pages and filters, and only Data and Total are carried into the
    /// new DataSourceResult.
    /// </summary>
    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);

        ServiceResponse<DataSourceResult> response = await _campaignRepository.GetListAsync(dataSourceRequest);

        // The repository is expected to place CampaignEntity items in DataSourceResult.Data; the
        // cast below throws InvalidCastException if it holds anything else. Total is copied
        // unchanged, so a page of 20 items can still report Total 500.
        ServiceResponse<DataSourceResult> result = new()
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null
                ? null
                : new DataSourceResult
                {
                    Data = ((IEnumerable<CampaignEntity>)response.Data.Data)
                        .Select(e => e.EntityToModel<TListDto, CampaignEntity>(new TListDto()))
                        .ToList(),
                    Total = response.Data.Total,
                }
        };

        return result;
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        ServiceResponse<List<TListDto>> campaigns = await GetAllAsync();
        return Map(campaigns, campaigns => campaigns
            .AsQueryable()
            .Where(predicate)
            .ToList());
    }

    /// <summary>
    /// Same as the predicate GetListAsync but starts from ReadAllAsync, so it inherits whatever
    /// that repository call does differently from GetAllAsync.
    /// </summary>
    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        ServiceResponse<List<TListDto>> campaigns = await ReadAllAsync();
        return Map(campaigns, campaigns => campaigns
            .AsQueryable()
            .Where(predicate)
            .ToList());
    }

    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return _campaignRepository.AnyAsync();
    }

    public Task<ServiceResponse<int>> CountAsync()
    {
        return _campaignRepository.CountAsync();
    }

    public Task<ServiceResponse<bool>> AnyAsync(string filter)
    {
        return _campaignRepository.AnyAsync(filter);
    }

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
    {
        return _campaignRepository.AnyAsync(filterDescriptors);
    }

    /// <summary>
    /// Single-entity overload used by GetByIdAsync and ReadByIdAsync, mapping a non-null entity
    /// into a new TListDto.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<CampaignEntity> response)
        => new()
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null
                ? null
                : response.Data.EntityToModel<TListDto, CampaignEntity>(new TListDto())
        };

    /// <summary>
    /// General overload: map runs only when Data is non-null; otherwise Data is default, which is
    /// null for lists and DTOs and false for bool.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response,
        Func<TSource, TResult> map)
        => new()
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null
                ? default
                : map(response.Data)
        };

    /// <summary>
    /// Uses the source Data only to check for null: a non-null source yields the already built dto,
    /// and a null source yields default, discarding the dto.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, TResult dto)
        => new()
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null
                ? default
                : dto
        };
}
