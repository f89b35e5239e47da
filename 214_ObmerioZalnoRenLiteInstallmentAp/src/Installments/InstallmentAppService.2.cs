/*
 * Adapts an installment repository to callers that work with create, update and list DTOs. Each
 * public method forwards to IInstallmentRepository. On the way in, DTOs become InstallmentEntity
 * objects through ModelToEntity, and results come back through EntityToModel. The repository's
 * ServiceResponse is then rebuilt for the DTO type, copying its success flag, message, message
 * key, details and exception unchanged. Three private Map overloads do that copying, and any null
 * repository Data becomes default Data. Predicate queries load the full list through GetAllAsync
 * or ReadAllAsync and filter the mapped DTOs in memory.
 */
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;
using Obmerio.Core.Extensions;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;
using System.Linq.Expressions;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Installments;

/// <summary>
/// The new() constraints let every mapping start from a fresh DTO instance as its target.
/// </summary>
public class InstallmentAppService<TCreateDto, TUpdateDto, TListDto>
    : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    /// <summary>
    /// The only state, set once by the constructor and used by every method.
    /// </summary>
    private readonly IInstallmentRepository _repository;
    public InstallmentAppService(IInstallmentRepository installmentRepository)
    {
        _repository = installmentRepository;
    }

    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        var response = await _repository.GetByIdAsync(id);
        return Map(response);
    }

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        var response = await _repository.ReadByIdAsync(id);
        return Map(response);
    }

    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // The result is mapped from the entity the repository returned, not from the input dto, so
        // the caller sees that entity's values.
        var response = await _repository.AddAsync(dto.ModelToEntity<TCreateDto, InstallmentEntity>(new InstallmentEntity()), autoSave);
        var data = response.Data.EntityToModel<TCreateDto, InstallmentEntity>(new TCreateDto());
        return Map(response, data);
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        var response = await _repository.AddManyAsync(dtos.Select(d => d.ModelToEntity<TCreateDto, InstallmentEntity>(new InstallmentEntity())), autoSave);
        var data = response.Data.Select(e => e.EntityToModel<TCreateDto, InstallmentEntity>(new TCreateDto())).ToList();
        return Map(response, data);
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        // Loads the stored entity and copies the dto onto it, so entity fields that TUpdateDto
        // lacks keep their stored values. If the lookup fails or finds nothing, the lookup's
        // status is returned. Data is then the untouched input dto only when found.Data is
        // non-null, otherwise default.
        var found = await _repository.GetByIdAsync(id);
        if (!found.IsSuccess || found.Data == null)
            return Map<InstallmentEntity, TUpdateDto>(found, dto);

        dto.ModelToEntity(found.Data);
        var response = await _repository.UpdateAsync(id, found.Data, autoSave);
        var data = response.Data.EntityToModel<TUpdateDto, InstallmentEntity>(new TUpdateDto());
        return Map(response, data);
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Unlike UpdateAsync, each dto is mapped onto a new InstallmentEntity with no prior load,
        // so fields absent from TUpdateDto carry a new entity's values.
        var response = await _repository.UpdateManyAsync(dtos.Select(d => d.ModelToEntity<TUpdateDto, InstallmentEntity>(new InstallmentEntity())), autoSave);
        var data = response.Data.Select(e => e.EntityToModel<TUpdateDto, InstallmentEntity>(new TUpdateDto())).ToList();
        return Map(response, data);
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        // The repository's response is returned as is, with no mapping.
        return _repository.DeleteAsync(id, autoSave);
    }

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return _repository.DeleteManyAsync(ids, autoSave);
    }

    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // Loads and maps every row, then compiles the predicate once and tests the DTOs in memory.
        // If the list response has null Data, the result Data is false.
        var response = await GetAllAsync();
        return Map(response, list => list.Any(predicate.Compile()));
    }

    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        var response = await GetAllAsync();
        // AsQueryable over a List runs the expression in memory and yields the first match or
        // null.
        return Map(response, list => list.AsQueryable().FirstOrDefault(predicate));
    }

    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        var response = await _repository.GetAllAsync();
        // Every entity gets its own new TListDto. Map only calls the lambda when Data is non-null.
        var mapped = Map(response, list => list.Select(e => e.EntityToModel<TListDto, InstallmentEntity>(new TListDto())).ToList());
        return mapped;
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        var response = await _repository.ReadAllAsync();
        var mapped = Map(response, list => list.Select(e => e.EntityToModel<TListDto, InstallmentEntity>(new TListDto())).ToList());
        return mapped;
    }

    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);

        var response = await _repository.GetListAsync(dataSourceRequest);
        // Only Data and Total of the repository's DataSourceResult are carried over. Total is
        // copied as is, so for a page of 10 rows out of 57 the list holds 10 DTOs and Total stays
        // 57. The cast throws if the items are not InstallmentEntity.
        var result = new ServiceResponse<DataSourceResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null
                ? null!
                : new DataSourceResult
                {
                    Data = ((IEnumerable<InstallmentEntity>)response.Data.Data).Select(e => e.EntityToModel<TListDto, InstallmentEntity>(new TListDto())).ToList(),
                    Total = response.Data.Total
                }
        };

        return result;
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // Filters the full in-memory list after mapping, so every row is loaded whatever the
        // predicate selects.
        var response = await GetAllAsync();
        return Map(response, list => list.AsQueryable().Where(predicate).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // Same in-memory filtering as the predicate overload of GetListAsync, but over
        // ReadAllAsync.
        var response = await ReadAllAsync();
        return Map(response, list => list.AsQueryable().Where(predicate).ToList());
    }

    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return _repository.AnyAsync();
    }
    public Task<ServiceResponse<int>> CountAsync()
    {
        return _repository.CountAsync();
    }

    public Task<ServiceResponse<bool>> AnyAsync(string filter)
    {
        // The cast reaches the string-filter overload on IListBaseRepository. It throws
        // InvalidCastException if the repository does not implement that interface.
        return ((IListBaseRepository)_repository).AnyAsync(filter);
    }

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
    {
        return ((IListBaseRepository)_repository).AnyAsync(filterDescriptors);
    }

    /// <summary>
    /// Used by the single-item reads. A null entity gives null Data while keeping the status
    /// fields.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<InstallmentEntity> response)
    {
        return new ServiceResponse<TListDto>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null
                ? default!
                : response.Data.EntityToModel<TListDto, InstallmentEntity>(new TListDto())
        };
    }

    /// <summary>
    /// The map function runs only when Data is non-null, so callers' lambdas need no null check.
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
            Data = response.Data is null
                ? default!
                : map(response.Data)
        };
    }

    /// <summary>
    /// response.Data serves only as a presence test. When it is non-null the given dto becomes
    /// Data, whatever the entity holds.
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
            Data = response.Data is null
                ? default!
                : dto
        };
    }
}
