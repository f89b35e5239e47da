/*
 * Serves campaign conditions to callers as DTOs: each method calls the condition repository,
 * converts between CampaignConditionEntity and the DTO types with ModelToEntity and EntityToModel,
 * and wraps the result in a ServiceResponse. The private Map helpers copy the success flag,
 * message, details and exception unchanged and fill Data only when the repository returned data.
 * Predicate-based queries first load the whole set through GetAllAsync or ReadAllAsync and then
 * filter in memory. Deletes, counts and the filter-string or descriptor Any checks go straight to
 * the repository.
 */
using System.Linq.Expressions;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignConditions;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.CampaignConditions;

/// <summary>
/// Each DTO type needs a parameterless constructor because every conversion creates a fresh
/// instance with new() as its mapping target.
/// </summary>
public class CampaignConditionAppService<TCreateDto, TUpdateDto, TListDto> : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : Obmerio.Core.Dtos.ValidatableDto<Guid>, new()
    where TUpdateDto : Obmerio.Core.Dtos.ValidatableDto<Guid>, new()
    where TListDto : Obmerio.Core.Dtos.ValidatableDto<Guid>, new()
{
    #region VARIABLES 

    private readonly ICampaignConditionRepository campaignConditionRepository;

    #endregion

    #region CONSTRUCTOR 

    public CampaignConditionAppService(ICampaignConditionRepository campaignConditionRepository)
    {
        this.campaignConditionRepository = campaignConditionRepository;
    }

    #endregion

    #region READS 

    /// <summary>
    /// A missing entity leaves Data as default(TListDto), while the repository's status and message
    /// are still copied.
    /// </summary>
    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        var response = await campaignConditionRepository.GetByIdAsync(id);
        return Map(response);
    }

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        var response = await campaignConditionRepository.ReadByIdAsync(id);
        return Map(response);
    }

    #endregion

    #region CREATES 

    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        var entity = dto.ModelToEntity(new CampaignConditionEntity());

        var response = await campaignConditionRepository.AddAsync(entity, autoSave);
        // The DTO is rebuilt from the entity the repository returned, not from the input, so the
        // response reflects the entity as the repository returned it.
        var resultDto = response.Data!.EntityToModel(new TCreateDto());

        // This overload only checks the repository Data for null and then sets resultDto as Data.
        return Map(response, resultDto);
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        // Select is lazy, so each DTO is converted when the repository enumerates the sequence,
        // not here.
        var entities = dtos.Select(d => d.ModelToEntity(new CampaignConditionEntity()));

        var response = await campaignConditionRepository.AddManyAsync(entities, autoSave);
        var resultDtos = response.Data!.Select(e => e.EntityToModel(new TCreateDto())).ToList();

        return Map(response, resultDtos);
    }

    #endregion

    #region UPDATES 

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        // The existing entity is loaded first so the DTO's values are written onto it instead of
        // onto a new entity.
        var getResponse = await campaignConditionRepository.GetByIdAsync(id);

        if (!getResponse.IsSuccess || getResponse.Data == null)
        {
            // On failure or not found, the lookup's status is returned; with null lookup Data,
            // Data stays null rather than echoing the caller's DTO.
            return Map(getResponse, dto);
        }

        dto.ModelToEntity(getResponse.Data);
        var response = await campaignConditionRepository.UpdateAsync(id, getResponse.Data, autoSave);
        var resultDto = response.Data!.EntityToModel(new TUpdateDto());

        return Map(response, resultDto);
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        // Unlike UpdateAsync, there is no lookup: each entity is built only from its DTO before
        // being handed to the repository.
        var entities = dtos.Select(d => d.ModelToEntity(new CampaignConditionEntity()));

        var response = await campaignConditionRepository.UpdateManyAsync(entities, autoSave);
        var resultDtos = response.Data!.Select(e => e.EntityToModel(new TUpdateDto())).ToList();

        return Map(response, resultDtos);
    }

    #endregion

    #region DELETES 

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        // Result and status come from the repository unchanged.
        return campaignConditionRepository.DeleteAsync(id, autoSave);
    }

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return campaignConditionRepository.DeleteManyAsync(ids, autoSave);
    }

    #endregion

    #region OTHERS 

    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        // The predicate is compiled and run over the full list; if loading fails, Data is
        // default(bool), false, with the failure status copied.
        return Map(await GetAllAsync(), conditions => conditions.Any(predicate.Compile()));
    }

    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        // AsQueryable over the in-memory list accepts the expression directly; with no match, map
        // returns null, so Data is null.
        return Map(await GetAllAsync(), conditions => conditions.AsQueryable().FirstOrDefault(predicate));
    }

    #endregion

    #region IListAppService Methods

    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        var response = await campaignConditionRepository.GetAllAsync();
        // The projection runs only when the repository Data is non-null; otherwise Data stays
        // null.
        return Map(response, conditions => conditions
            .Select(e => e.EntityToModel(new TListDto()))
            .ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        var response = await campaignConditionRepository.ReadAllAsync();
        return Map(response, conditions => conditions
            .Select(e => e.EntityToModel(new TListDto()))
            .ToList());
    }

    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);
        // Paging, sorting and filtering are done by the repository; only the page's items are
        // converted here.
        var response = await campaignConditionRepository.GetListAsync(dataSourceRequest);
        return new ServiceResponse<DataSourceResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data != null ? new DataSourceResult
            {
                Data = ((IEnumerable<CampaignConditionEntity>)response.Data.Data)
                    .Select(e => e.EntityToModel(new TListDto()))
                    .ToList(),
                Total = response.Data.Total
            } : null
        };
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        // Filtering happens after every condition has been loaded and converted, so cost grows
        // with the whole table, not the match count.
        return Map(await GetAllAsync(), conditions => conditions.AsQueryable().Where(predicate).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        // Same as the predicate GetListAsync, but built on ReadAllAsync instead of GetAllAsync.
        return Map(await ReadAllAsync(), conditions => conditions.AsQueryable().Where(predicate).ToList());
    }

    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return campaignConditionRepository.AnyAsync();
    }

    public Task<ServiceResponse<int>> CountAsync()
    {
        return campaignConditionRepository.CountAsync();
    }

    public Task<ServiceResponse<bool>> AnyAsync(string? filter)
    {
        // The filter, including null, is passed unchanged; its meaning is set by the repository.
        return campaignConditionRepository.AnyAsync(filter);
    }

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor>? filterDescriptors)
    {
        return campaignConditionRepository.AnyAsync(filterDescriptors);
    }

    #endregion

    #region MAPPING METHODS 
    
    /// <summary>
    /// Used by the single-entity reads to convert one entity while keeping the repository's status
    /// fields.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<CampaignConditionEntity> response)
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
    /// The projection is skipped for null Data, so map never receives null.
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
    /// The source value is used only for its null check; when present, the given DTO becomes Data.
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
    
    #endregion
}
