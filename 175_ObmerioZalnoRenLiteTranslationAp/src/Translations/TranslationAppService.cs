/*
 * Exposes translation records to callers as DTOs by wrapping a translation repository and
 * converting each result. Most methods call the repository, then copy the status, message, message
 * key, details and exception into a new response of the DTO type, mapping entities with
 * EntityToModel and inputs with ModelToEntity. Delete, count and the parameterless, filter-string
 * and filter-descriptor existence checks return the repository's response as is. Predicate-based
 * queries first load and map the full list, then filter it in memory, so their cost grows with the
 * table.
 */
using System.Linq.Expressions;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Translation.Application.Contracts.Translations;
using Obmerio.ZalnoRen.Lite.Translation.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Translation.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Translation.Application.Translations;

/// <summary>
/// Fixes the three DTO types for the concrete translation contract and passes the repository to the
/// generic base.
/// </summary>
public class TranslationAppService : TranslationAppService<CreateTranslationInput, UpdateTranslationInput,
    TranslationDto>, ITranslationAppService
{
    public TranslationAppService(ITranslationRepository translationRepository) : base(translationRepository)
    {
    }
}

/// <summary>
/// Each DTO type needs a parameterless constructor because every mapping starts from a fresh new()
/// instance that EntityToModel fills.
/// </summary>
public class TranslationAppService<TCreateDto, TUpdateDto, TListDto> : ITranslationAppService<TCreateDto, TUpdateDto,
    TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    private readonly ITranslationRepository _translationRepository;

    public TranslationAppService
    (
        ITranslationRepository translationRepository
    )
    {
        _translationRepository = translationRepository;
    }

    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        var response = await _translationRepository.GetByIdAsync(id);
        // A missing entity gives null data, while the repository's status fields are still copied
        // across.
        return Map(response);
    }

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        var response = await _translationRepository.ReadByIdAsync(id);
        return Map(response);
    }

    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        // A new, empty entity is filled from the DTO before the add; autoSave is handed to the
        // repository unchanged.
        var response = await _translationRepository.AddAsync(dto.ModelToEntity(new TranslationEntity()), autoSave);
        // Maps back from the saved entity so values set during saving, such as the key, reach the
        // caller; a failed save has no entity and gives no data.
        var dtoResult = response.Data?.EntityToModel(new TCreateDto());
        return Map(response, dtoResult);
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos,
        bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        var response =
            await _translationRepository.AddManyAsync(dtos.Select(d => d.ModelToEntity(new TranslationEntity())),
                autoSave);
        // Mapping is deferred until ToList below; a failed save gives no data.
        var result = response.Data?.Select(e => e.EntityToModel(new TCreateDto()));
        return Map(response, result?.ToList());
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        // The stored entity is loaded first so the DTO is written onto it, keeping any values the
        // DTO does not map.
        var translationResponse = await _translationRepository.GetByIdAsync(id);
        // When the lookup fails or finds nothing, its status is returned; the caller's dto comes
        // back as data only if a failed lookup still carried an entity, otherwise data is null.
        if (!translationResponse.IsSuccess || translationResponse.Data == null)
        {
            return Map(translationResponse, dto);
        }

        // Changes the loaded entity in place; the return value is not needed.
        dto.ModelToEntity(translationResponse.Data);

        var response = await _translationRepository.UpdateAsync(id, translationResponse.Data, autoSave);
        var dtoResult = response.Data?.EntityToModel(new TUpdateDto());
        return Map(response, dtoResult);
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos,
        bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        // Unlike UpdateAsync, each entity is built from a new instance rather than loaded first,
        // so fields the DTO does not map take their default values.
        var response =
            await _translationRepository.UpdateManyAsync(dtos.Select(d => d.ModelToEntity(new TranslationEntity())),
                autoSave);
        var result = response.Data?.Select(e => e.EntityToModel(new TUpdateDto()));
        return Map(response, result?.ToList());
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        return _translationRepository.DeleteAsync(id, autoSave);
    }

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return _translationRepository.DeleteManyAsync(ids, autoSave);
    }

    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        // Every record is loaded and mapped, then the compiled predicate runs in memory; if the
        // load gives no data, Map yields default, so the result is false.
        var response = await GetAllAsync();
        return Map(response, translations => translations.Any(predicate.Compile()));
    }

    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        var response = await GetAllAsync();
        // AsQueryable over the in-memory list lets the expression be used without compiling it;
        // when nothing matches, data is null while IsSuccess keeps the load's value.
        return Map(response, translations => translations.AsQueryable().FirstOrDefault(predicate));
    }

    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        var response = await _translationRepository.GetAllAsync();
        // Each entity is mapped into its own new TListDto; a failed load leaves data null rather
        // than an empty list.
        return Map(response, translations => translations.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        var response = await _translationRepository.ReadAllAsync();
        return Map(response, translations => translations.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);
        var response = await _translationRepository.GetListAsync(dataSourceRequest);
        // Built by hand because the paged result is not itself a DTO: only its inner Data is
        // mapped.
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
                    Data = ((IEnumerable<TranslationEntity>)response.Data.Data)
                        .Select(e => e.EntityToModel(new TListDto())).ToList(),
                    Total = response.Data.Total
                }
                : null
        };
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        var response = await GetAllAsync();
        // Filters after loading every record, so the predicate is evaluated in memory.
        return Map(response, translations => translations.AsQueryable().Where(predicate).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        var response = await ReadAllAsync();
        // Same as the predicate form of GetListAsync, but starts from ReadAllAsync instead of
        // GetAllAsync.
        return Map(response, translations => translations.AsQueryable().Where(predicate).ToList());
    }

    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return _translationRepository.AnyAsync();
    }

    public Task<ServiceResponse<int>> CountAsync()
    {
        return _translationRepository.CountAsync();
    }

    public Task<ServiceResponse<bool>> AnyAsync(string filter)
    {
        return _translationRepository.AnyAsync(filter);
    }

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
    {
        return _translationRepository.AnyAsync(filterDescriptors);
    }

    /// <summary>
    /// Single-entity form of the mapping: copies the status fields and maps the entity into a fresh
    /// TListDto, or leaves data null.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<TranslationEntity> response)
    {
        return new ServiceResponse<TListDto>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data?.EntityToModel(new TListDto())
        };
    }

    /// <summary>
    /// Data becomes default(TResult) when the source data is null, so the map function never sees
    /// null; for example, a failed list load gives null for lists and false for bool.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response,
        Func<TSource, TResult> map)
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
    /// Attaches an already-built result to another response's status, keeping it only when that
    /// response carried data.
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
