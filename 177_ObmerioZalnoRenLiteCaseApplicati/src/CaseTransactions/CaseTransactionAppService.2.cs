/*
 * Converts case-transaction entities from the repository into caller-chosen DTO types and back,
 * and rewraps each repository ServiceResponse as a response of the DTO type. Reads, adds and
 * updates map in both directions, while deletes, counts and the filter-based AnyAsync overloads
 * pass the repository result straight through. Predicate queries load the full mapped list through
 * GetAllAsync or ReadAllAsync and filter it in memory. The three Map overloads copy status,
 * messages, details and exception unchanged and convert Data only when it is not null. The
 * injected repository is the only state.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactions;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;
using Telerik.DataSource;
using System.Linq.Expressions;
using IFilterDescriptor = Telerik.DataSource.IFilterDescriptor;

namespace Obmerio.ZalnoRen.Lite.Case.Application.CaseTransactions;

/// <summary>
/// All three DTO types need a parameterless constructor because every mapping writes into a freshly
/// created instance, such as new TListDto().
/// </summary>
public class CaseTransactionAppService<TCreateDto, TUpdateDto, TListDto> : IAppService<TCreateDto, TUpdateDto, TListDto , Guid>
    where TCreateDto : Obmerio.Core.Dtos.ValidatableDto<Guid>, new()
    where TUpdateDto : Obmerio.Core.Dtos.ValidatableDto<Guid>, new()
    where TListDto : Obmerio.Core.Dtos.ValidatableDto<Guid>, new()
{
    /// <summary>
    /// Every data access in this service goes through this repository; nothing is cached here.
    /// </summary>
    private readonly ICaseTransactionRepository _caseTransactionRepository;

    public CaseTransactionAppService(ICaseTransactionRepository caseTransactionRepository)
    {
        _caseTransactionRepository = caseTransactionRepository;
    }

    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        var result = await _caseTransactionRepository.GetByIdAsync(id);
        return Map(result);
    }

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        var result = await _caseTransactionRepository.ReadByIdAsync(id);
        return Map(result);
    }

    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto, nameof(dto));
        // The DTO is copied onto a new, empty entity, and that entity is what the repository
        // receives.
        var entity = dto.ModelToEntity(new CaseTransactionEntity());
        var result = await _caseTransactionRepository.AddAsync(entity, autoSave);
        return Map(result, e => e.EntityToModel(new TCreateDto()));
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos, nameof(dtos));
        // The Select is lazy, so each DTO is mapped to its own new entity only when the repository
        // enumerates the sequence.
        var entities = dtos.Select(d => d.ModelToEntity(new CaseTransactionEntity()));
        var result = await _caseTransactionRepository.AddManyAsync(entities, autoSave);
        return Map(result, es => es.Select(e => e.EntityToModel(new TCreateDto())).ToList());
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto, nameof(dto));
        // The DTO is written onto the stored entity, not onto a new one, so the entity is loaded
        // first.
        var existing = await _caseTransactionRepository.GetByIdAsync(id);
        // Map(existing, dto) puts the incoming dto into Data only when existing.Data is not null.
        // A lookup that found nothing therefore returns Data as null, and a failed lookup that
        // still carried an entity returns the caller's dto.
        if (!existing.IsSuccess || existing.Data == null)
            return Map(existing, dto);

        // InternalId is saved before the DTO is copied and restored afterwards, so the copy step
        // cannot change it on the stored entity.
        var originalInternalId = existing.Data.InternalId;
        dto.ModelToEntity(existing.Data);
        existing.Data.InternalId = originalInternalId;
        var result = await _caseTransactionRepository.UpdateAsync(id, existing.Data, autoSave);
        return Map(result, e => e.EntityToModel(new TUpdateDto()));
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos, nameof(dtos));
        // Unlike UpdateAsync, this builds new entities straight from the DTOs without loading the
        // stored rows, and no InternalId is restored.
        var entities = dtos.Select(d => d.ModelToEntity(new CaseTransactionEntity()));
        var result = await _caseTransactionRepository.UpdateManyAsync(entities, autoSave);
        return Map(result, es => es.Select(e => e.EntityToModel(new TUpdateDto())).ToList());
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        return _caseTransactionRepository.DeleteAsync(id, autoSave);
    }

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return _caseTransactionRepository.DeleteManyAsync(ids, autoSave);
    }

    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));
        var allResult = await GetAllAsync();
        // The predicate is compiled and run over every DTO in memory. If GetAllAsync returns null
        // Data, Map skips the lambda and Data is false, the default for bool.
        return Map(allResult, ards => ards.Any(predicate.Compile()));
    }

    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));
        var allResult = await GetAllAsync();
        // AsQueryable lets the expression be passed as is over the in-memory list. The result is
        // null when no DTO matches.
        return Map(allResult, ards => ards.AsQueryable().FirstOrDefault(predicate));
    }

    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        var result = await _caseTransactionRepository.GetAllAsync();
        return Map(result, caseTransactions => caseTransactions.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        var result = await _caseTransactionRepository.ReadAllAsync();
        return Map(result, caseTransactions => caseTransactions.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest, nameof(dataSourceRequest));
        var result = await _caseTransactionRepository.GetListAsync(dataSourceRequest);
        return new ServiceResponse<DataSourceResult>
        {
            IsSuccess = result.IsSuccess,
            Message = result.Message,
            MessageKey = result.MessageKey,
            Details = result.Details,
            Exception = result.Exception,
            Data = result.Data == null ? null : new DataSourceResult
            {
                Data = ((IEnumerable<CaseTransactionEntity>)result.Data.Data).Select(e => e.EntityToModel(new TListDto())).ToList(),
                Total = result.Data.Total
            }
        };
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));
        var result = await GetAllAsync();
        // Filtering runs after every record is loaded and mapped, so the predicate sees DTO
        // properties, not entity ones.
        return Map(result, aes => aes.AsQueryable().Where(predicate).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));
        var result = await ReadAllAsync();
        // Same as the predicate overload of GetListAsync, but the source is ReadAllAsync instead
        // of GetAllAsync.
        return Map(result, aes => aes.AsQueryable().Where(predicate).ToList());
    }

    /// <summary>
    /// Calls that need no mapping return the repository task directly, without awaiting it.
    /// </summary>
    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return _caseTransactionRepository.AnyAsync();
    }

    public Task<ServiceResponse<int>> CountAsync()
    {
        return _caseTransactionRepository.CountAsync();
    }

    public Task<ServiceResponse<bool>> AnyAsync(string filter)
    {
        return _caseTransactionRepository.AnyAsync(filter);
    }

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
    {
        return _caseTransactionRepository.AnyAsync(filterDescriptors);
    }

    /// <summary>
    /// Used by the single-item reads. Data becomes null when the repository found no entity.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<CaseTransactionEntity> response)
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
    /// The map callback runs only when Data is not null, so callbacks never receive null. For
    /// example, a failed GetAllAsync with null Data yields a null list here.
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
    /// Keeps the source's status fields and swaps in the given dto as Data, but only when the
    /// source had data.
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
