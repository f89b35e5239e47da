/*
 * Exposes campaign action CRUD and query operations over DTO types by delegating to
 * ICampaignActionRepository and converting between each DTO and CampaignActionEntity with
 * ModelToEntity and EntityToModel. Each repository ServiceResponse is rebuilt as a response of the
 * DTO type through the Map overloads, which copy IsSuccess, Message, MessageKey, Details and
 * Exception unchanged and convert Data only when it is not null. Predicate-based queries first
 * load every action through GetAllAsync or ReadAllAsync and then filter the mapped DTOs in memory.
 * Deletes, counts and filter-string or descriptor checks pass straight through to the repository.
 */
using Autofac;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignActions;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.CampaignActions;

/// <summary>
/// Provides application service operations for campaign actions.
/// </summary>
/// <typeparam name="TCreateDto">The create DTO type.</typeparam>
/// <typeparam name="TUpdateDto">The update DTO type.</typeparam>
/// <typeparam name="TListDto">The list DTO type.</typeparam>
public class CampaignActionAppService<TCreateDto, TUpdateDto, TListDto>
    : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    /// <summary>
    /// Sole data source for every operation, set once in the constructor and never replaced.
    /// </summary>
    private readonly ICampaignActionRepository _campaignActionRepository;

    /// <summary>
    /// Initializes a new instance of the <see cref="CampaignActionAppService{TCreateDto,TUpdateDto,TListDto}"/> class.
    /// </summary>
    /// <param name="campaignActionRepository">Campaign action repository.</param>
    public CampaignActionAppService(ICampaignActionRepository campaignActionRepository)
    {
        // Stored without a null check, so a null repository only fails on the first call that uses
        // it.
        _campaignActionRepository = campaignActionRepository;
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        // Map converts the entity into a fresh TListDto, or leaves Data null when the repository
        // found nothing.
        ServiceResponse<CampaignActionEntity> response = await _campaignActionRepository.GetByIdAsync(id);
        return Map(response);
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        // Same conversion as GetByIdAsync, but the entity comes from the repository's
        // ReadByIdAsync.
        ServiceResponse<CampaignActionEntity> response = await _campaignActionRepository.ReadByIdAsync(id);
        return Map(response);
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // A new entity is filled from the DTO, so only the values ModelToEntity copies reach the
        // repository.
        CampaignActionEntity entity = dto.ModelToEntity(new CampaignActionEntity());
        ServiceResponse<CampaignActionEntity> response = await _campaignActionRepository.AddAsync(entity, autoSave);
        // The DTO is rebuilt from the saved entity, so values set while saving appear in the
        // result.
        TCreateDto resultDto = response.Data.EntityToModel(new TCreateDto());
        // The rebuilt DTO is kept only when the repository returned an entity; otherwise the
        // result's Data is null.
        return Map(response, resultDto);
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(
        IEnumerable<TCreateDto> dtos,
        bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Select is deferred, so each DTO is turned into its own new entity only when the
        // repository enumerates the sequence.
        ServiceResponse<List<CampaignActionEntity>> response = await _campaignActionRepository.AddManyAsync(
            dtos.Select(d => d.ModelToEntity(new CampaignActionEntity())),
            autoSave);

        // Each returned entity becomes a new TCreateDto, and ToList below materialises the
        // sequence before it is wrapped.
        IEnumerable<TCreateDto> dtoList = response.Data.Select(e => e.EntityToModel(new TCreateDto()));
        return Map(response, dtoList.ToList());
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // The stored entity is loaded first so the DTO's values are applied onto it rather than
        // onto a blank entity.
        ServiceResponse<CampaignActionEntity> existingResponse = await _campaignActionRepository.GetByIdAsync(id);
        if (!existingResponse.IsSuccess || existingResponse.Data is null)
        {
            // On failure the caller's own DTO becomes Data only if the repository still returned
            // an entity; if it returned success with no entity, the result keeps IsSuccess true
            // with Data null.
            return Map(existingResponse, dto);
        }

        // The return value is ignored, so this step relies on the mapping writing into the loaded
        // instance passed in.
        dto.ModelToEntity(existingResponse.Data);
        ServiceResponse<CampaignActionEntity> updateResponse = await _campaignActionRepository.UpdateAsync(
            id,
            existingResponse.Data,
            autoSave);

        // The result is mapped from the entity the update returned, not from the incoming DTO.
        TUpdateDto resultDto = updateResponse.Data.EntityToModel(new TUpdateDto());
        return Map(updateResponse, resultDto);
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(
        IEnumerable<TUpdateDto> dtos,
        bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Unlike UpdateAsync, no stored entities are loaded here, so each entity holds only what
        // ModelToEntity copies from its DTO.
        ServiceResponse<List<CampaignActionEntity>> response = await _campaignActionRepository.UpdateManyAsync(
            dtos.Select(d => d.ModelToEntity(new CampaignActionEntity())),
            autoSave);

        IEnumerable<TUpdateDto> dtoList = response.Data.Select(e => e.EntityToModel(new TUpdateDto()));
        return Map(response, dtoList.ToList());
    }

    /// <inheritdoc />
    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        // The repository's response is returned as is, with no mapping.
        return _campaignActionRepository.DeleteAsync(id, autoSave);
    }

    /// <inheritdoc />
    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return _campaignActionRepository.DeleteManyAsync(ids, autoSave);
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<bool>> AnyAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        // The predicate is compiled once and run against every mapped DTO in memory. If loading
        // fails and Data is null, Data becomes false while IsSuccess and the messages are copied
        // from the failed load.
        ArgumentNullException.ThrowIfNull(predicate);

        ServiceResponse<List<TListDto>> actionResponse = await GetAllAsync();
        return Map(actionResponse, actions => actions.Any(predicate.Compile()));
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(
        System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        ServiceResponse<List<TListDto>> actionResponse = await GetAllAsync();
        // AsQueryable over an in-memory list runs the expression as a local query; when nothing
        // matches, Data is null.
        return Map(actionResponse, actions => actions.AsQueryable().FirstOrDefault(predicate));
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        // Every entity is converted into a new TListDto; with an empty store the result holds an
        // empty list.
        ServiceResponse<List<CampaignActionEntity>> response = await _campaignActionRepository.GetAllAsync();
        return Map(response, actions => actions
            .Select(e => e.EntityToModel(new TListDto()))
            .ToList());
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        // Same conversion as GetAllAsync, but sourced from the repository's ReadAllAsync.
        ServiceResponse<List<CampaignActionEntity>> response = await _campaignActionRepository.ReadAllAsync();
        return Map(response, actions => actions
            .Select(e => e.EntityToModel(new TListDto()))
            .ToList());
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);

        // Status fields are copied by hand because the inner page items must be converted while
        // Total is kept. Only Data and Total reach the new DataSourceResult. The cast requires the
        // page items to implement IEnumerable<CampaignActionEntity>, otherwise it throws.
        ServiceResponse<DataSourceResult> response = await _campaignActionRepository.GetListAsync(dataSourceRequest);
        return new ServiceResponse<DataSourceResult>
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
                    Data = ((IEnumerable<CampaignActionEntity>)response.Data.Data)
                        .Select(e => e.EntityToModel(new TListDto()))
                        .ToList(),
                    Total = response.Data.Total,
                },
        };
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // Filtering happens after every action is loaded and mapped, so the predicate sees DTO
        // properties, not entity ones.
        ServiceResponse<List<TListDto>> actionResponse = await GetAllAsync();
        return Map(actionResponse,
            actions => actions.AsQueryable().Where(predicate).ToList());
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // Same in-memory filter as GetListAsync, applied to the results of ReadAllAsync.
        ServiceResponse<List<TListDto>> actionResponse = await ReadAllAsync();
        return Map(actionResponse,
            actions => actions.AsQueryable().Where(predicate).ToList());
    }

    /// <inheritdoc />
    public Task<ServiceResponse<bool>> AnyAsync() => _campaignActionRepository.AnyAsync();

    /// <inheritdoc />
    public Task<ServiceResponse<int>> CountAsync() => _campaignActionRepository.CountAsync();

    /// <inheritdoc />
    public Task<ServiceResponse<bool>> AnyAsync(string filter) => _campaignActionRepository.AnyAsync(filter);

    /// <inheritdoc />
    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
        => _campaignActionRepository.AnyAsync(filterDescriptors);

    /// <summary>
    /// Builds a single-item response whose Data is a new TListDto filled from the entity, or null
    /// when there is no entity.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<CampaignActionEntity> response)
    {
        return new ServiceResponse<TListDto>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is not null
                ? response.Data.EntityToModel(new TListDto())
                : default,
        };
    }

    /// <summary>
    /// The mapping function is called only for non-null Data, so the lambdas passed here need no
    /// null handling. For example, a failed load with null Data yields default(TResult), which is
    /// false for bool.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(
        ServiceResponse<TSource> response,
        Func<TSource, TResult> map)
    {
        return new ServiceResponse<TResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is not null ? map(response.Data) : default,
        };
    }

    /// <summary>
    /// Attaches a DTO that has already been built, keeping it only when the source response carried
    /// Data; the DTO's own contents are not checked.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(
        ServiceResponse<TSource> response,
        TResult dto)
    {
        return new ServiceResponse<TResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is not null ? dto : default,
        };
    }
}
