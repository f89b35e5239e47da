/*
 * Wraps the case transaction group repository as a generic application service, turning entities
 * into caller-chosen DTO types and back through the ModelToEntity and EntityToModel extensions.
 * Every repository result is rewrapped by one of the private Map overloads, which copy the success
 * flag, messages, details and exception unchanged and convert only the payload. Queries that take
 * a DTO predicate first load the full list through GetAllAsync or ReadAllAsync and then filter in
 * memory. Delete, count and the filter-based AnyAsync overloads pass straight through to the
 * repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactionGroups;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Case.Application.CaseTransactionGroups;

/// <summary>
/// The new() constraints let the mapping calls create a fresh DTO instance for every entity
/// converted.
/// </summary>
public class CaseTransactionGroupAppService<TCreateDto, TUpdateDto, TListDto>(
    ICaseTransactionGroupRepository caseTransactionGroupRepository)
    : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    private readonly ICaseTransactionGroupRepository _caseTransactionGroupRepository =
        caseTransactionGroupRepository;

    /// <summary>
    /// The single-entity Map turns the loaded entity into a new TListDto, or leaves Data null when
    /// nothing was returned.
    /// </summary>
    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        var serviceResponse = await _caseTransactionGroupRepository.GetByIdAsync(id);
        return Map(serviceResponse);
    }

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        var serviceResponse = await _caseTransactionGroupRepository.ReadByIdAsync(id);
        return Map(serviceResponse);
    }

    /// <summary>
    /// The DTO is copied onto a new entity, and the entity the repository hands back is mapped into
    /// a fresh TCreateDto, so the response reflects what the repository returned rather than the
    /// caller's instance.
    /// </summary>
    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        var serviceResponse = await _caseTransactionGroupRepository.AddAsync(
            dto.ModelToEntity<TCreateDto, CaseTransactionGroupEntity>(new CaseTransactionGroupEntity()),
            autoSave);

        return Map(
            serviceResponse,
            entity => entity.EntityToModel<TCreateDto, CaseTransactionGroupEntity>(new TCreateDto()));
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos,
        bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        // Select is lazy, so each DTO is converted only when the repository enumerates the
        // sequence.
        var serviceResponse = await _caseTransactionGroupRepository.AddManyAsync(
            dtos.Select(d => d.ModelToEntity<TCreateDto, CaseTransactionGroupEntity>(new CaseTransactionGroupEntity())),
            autoSave);

        return Map(
            serviceResponse,
            entities => entities.Select(e =>
                    e.EntityToModel<TCreateDto, CaseTransactionGroupEntity>(new TCreateDto()))
                .ToList());
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        // The stored entity is loaded first so that the DTO is copied onto it, and fields the
        // mapping does not set keep their stored values.
        var entityResponse = await _caseTransactionGroupRepository.GetByIdAsync(id);
        if (!entityResponse.IsSuccess || entityResponse.Data == null)
        {
            // The lookup's status is returned as is; Data is the caller's dto only if the lookup
            // carried an entity, otherwise it is the default.
            return Map(entityResponse, dto);
        }

        // ModelToEntity writes into the loaded entity, and that same instance is then passed to
        // UpdateAsync.
        dto.ModelToEntity<TUpdateDto, CaseTransactionGroupEntity>(entityResponse.Data);
        var serviceResponse = await _caseTransactionGroupRepository.UpdateAsync(id, entityResponse.Data, autoSave);

        return Map(serviceResponse,
            entity => entity.EntityToModel<TUpdateDto, CaseTransactionGroupEntity>(new TUpdateDto()));
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos,
        bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        // Unlike UpdateAsync, each DTO is copied onto a new entity without loading the stored one,
        // so fields the mapping does not set reach the repository with their default values.
        var serviceResponse = await _caseTransactionGroupRepository.UpdateManyAsync(
            dtos.Select(d => d.ModelToEntity<TUpdateDto, CaseTransactionGroupEntity>(new CaseTransactionGroupEntity())),
            autoSave);

        return Map(
            serviceResponse,
            entities => entities.Select(e =>
                    e.EntityToModel<TUpdateDto, CaseTransactionGroupEntity>(new TUpdateDto()))
                .ToList());
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        return _caseTransactionGroupRepository.DeleteAsync(id, autoSave);
    }

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return _caseTransactionGroupRepository.DeleteManyAsync(ids, autoSave);
    }

    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        // The whole list is loaded and tested in memory; if loading fails, Data stays false and
        // the failure status is passed on.
        var response = await GetAllAsync();
        return Map(response, CaseTransactionGroups => CaseTransactionGroups.Any(predicate.Compile()));
    }

    public async Task<ServiceResponse<TListDto?>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        var response = await GetAllAsync();
        // AsQueryable over the loaded list compiles the expression when it runs; Data is null when
        // no DTO matches.
        return Map(response, CaseTransactionGroups => CaseTransactionGroups.AsQueryable().FirstOrDefault(predicate));
    }

    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        var response = await _caseTransactionGroupRepository.GetAllAsync();
        return Map(response,
            CaseTransactionGroups =>
                CaseTransactionGroups.Select(e => e.EntityToModel<TListDto, CaseTransactionGroupEntity>(new TListDto()))
                    .ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        var response = await _caseTransactionGroupRepository.ReadAllAsync();
        return Map(response,
            CaseTransactionGroups =>
                CaseTransactionGroups.Select(e => e.EntityToModel<TListDto, CaseTransactionGroupEntity>(new TListDto()))
                    .ToList());
    }

    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);
        // The repository applies the grid request, so paging, sorting and filtering happen there,
        // not here.
        var serviceResponse = await _caseTransactionGroupRepository.GetListAsync(dataSourceRequest);

        var dtoResponse = new ServiceResponse<DataSourceResult>
        {
            IsSuccess = serviceResponse.IsSuccess,
            Message = serviceResponse.Message,
            MessageKey = serviceResponse.MessageKey,
            Details = serviceResponse.Details,
            Exception = serviceResponse.Exception,
            Data = serviceResponse.Data == null
                ? null
                : new DataSourceResult
                {
                    Data = ((IEnumerable<CaseTransactionGroupEntity>)serviceResponse.Data.Data)
                        .Select(e => e.EntityToModel<TListDto, CaseTransactionGroupEntity>(new TListDto()))
                        .ToList(),
                    Total = serviceResponse.Data.Total
                }
        };

        return dtoResponse;
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        // Filtering runs over the whole list that GetAllAsync loaded, not in the repository.
        var response = await GetAllAsync();
        return Map(response,
            CaseTransactionGroups => CaseTransactionGroups.AsQueryable().Where(predicate).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        // Same as the predicate GetListAsync, but it starts from ReadAllAsync.
        var response = await ReadAllAsync();
        return Map(response,
            CaseTransactionGroups => CaseTransactionGroups.AsQueryable().Where(predicate).ToList());
    }

    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return _caseTransactionGroupRepository.AnyAsync();
    }

    public Task<ServiceResponse<int>> CountAsync()
    {
        return _caseTransactionGroupRepository.CountAsync();
    }

    public Task<ServiceResponse<bool>> AnyAsync(string filter)
    {
        return _caseTransactionGroupRepository.AnyAsync(filter);
    }

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
    {
        return _caseTransactionGroupRepository.AnyAsync(filterDescriptors);
    }

    /// <summary>
    /// Used by GetByIdAsync and ReadByIdAsync to turn one entity into a TListDto while keeping the
    /// repository's status fields.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<CaseTransactionGroupEntity> response)
    {
        return new ServiceResponse<TListDto>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data == null
                ? null
                : response.Data.EntityToModel<TListDto, CaseTransactionGroupEntity>(new TListDto())
        };
    }

    /// <summary>
    /// The delegate runs only when Data is not null, so it never receives null; otherwise Data
    /// becomes default for TResult, for example null for a list or false for a bool.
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
            Data = response.Data == null ? default : map(response.Data)
        };
    }

    /// <summary>
    /// Puts the given dto in place of the payload instead of converting it, and only when the
    /// source response has data.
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
            Data = response.Data == null ? default : dto
        };
    }
}
