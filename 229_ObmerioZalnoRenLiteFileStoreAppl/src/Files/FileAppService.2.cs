/*
 * Puts DTO-typed operations in front of an IFileRepository. Each call converts DTOs to FileEntity
 * objects with ModelToEntity, calls the repository, and turns returned entities back into fresh
 * DTOs with EntityToModel. The Map helpers rebuild every response, copying its status, message,
 * message key, details and exception, and they map Data only when it is non-null. Predicate and
 * Telerik DataSourceRequest queries first load the whole set through GetAllAsync, ReadAllAsync or
 * an always-true repository query, then filter, sort or page the mapped DTOs in memory.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Repositories;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Files;

/// <summary>
/// Application service for managing File entities
/// </summary>
public class FileAppService<TCreateDto, TUpdateDto, TListDto>
    : IFileAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    /// <summary>
    /// The only state, shared by every operation; nothing here caches or changes it after
    /// construction.
    /// </summary>
    private readonly IFileRepository _repository;

    public FileAppService(IFileRepository fileRepository)
    {
        _repository = fileRepository;
    }


    #region CRUD Operations:
    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        // A null entity in the repository response gives a response with default Data that keeps
        // the repository's status fields.
        var response = await _repository.GetByIdAsync(id);

        return Map(response);
    }
    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        var response = await _repository.ReadByIdAsync(id);

        return Map(response);
    }
    #endregion CRUD Operations


    #region Add Operations
    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // The returned DTO is a new TCreateDto mapped back from the entity the repository returns,
        // not the input instance.
        var createdResponse = await _repository.AddAsync(dto.ModelToEntity(new FileEntity()), autoSave);

        // If the repository returns no entity, eDto is null, and Map then yields default Data
        // anyway.
        var eDto = createdResponse.Data?.EntityToModel(new TCreateDto());

        return Map(createdResponse, eDto);
    }
    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Select is lazy, so each DTO is converted only when the repository enumerates the
        // sequence.
        var createdResponse = await _repository.AddManyAsync(dtos.Select(d => d.ModelToEntity(new FileEntity())), autoSave);

        var eDtos = createdResponse.Data?.Select(e => e.EntityToModel(new TCreateDto()))?.ToList();

        return Map(createdResponse, eDtos);
    }
    #endregion Add Operations


    #region Update Operations:
    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        var originResponse = await _repository.GetByIdAsync(id);

        // If the lookup failed but still carried an entity, Map returns the input dto as Data with
        // the failure status; if no entity came back, Data is default.
        if (!originResponse.IsSuccess || originResponse.Data == null)
        {
            return Map(originResponse, dto);
        }

        // The return value is ignored: the DTO's values are written into the loaded entity, so
        // fields the DTO does not set keep their stored values.
        dto.ModelToEntity(originResponse.Data);

        var updatedResponse = await _repository.UpdateAsync(id, originResponse.Data, autoSave);

        var eDto = updatedResponse.Data?.EntityToModel(new TUpdateDto());

        return Map(updatedResponse, eDto);
    }
    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Unlike UpdateAsync, each DTO is copied onto a new FileEntity rather than a loaded one,
        // and no existence check is made first.
        var updatedResponse = await _repository.UpdateManyAsync(dtos.Select(d => d.ModelToEntity(new FileEntity())), autoSave);

        var eDtos = updatedResponse.Data?.Select(e => e.EntityToModel(new TUpdateDto()))?.ToList();

        return Map(updatedResponse, eDtos);
    }
    #endregion Update Operations


    #region Delete Operations:
    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        // Both deletes pass the repository response through unchanged.
        return _repository.DeleteAsync(id, autoSave);
    }
    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return _repository.DeleteManyAsync(ids, autoSave);
    }
    #endregion Delete Operations


    #region IQueryable Supported Operations:
    public async Task<ServiceResponse<bool>> AnyAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // The expression is compiled and run over the full mapped list; if GetAllAsync returns
        // null Data, the result Data is default false.
        return Map(await GetAllAsync(), 
            (files) => files.Any(predicate.Compile()));
    }
    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        return Map(
            await GetAllAsync(),
            (files) => files.AsQueryable().FirstOrDefault(predicate));
    }
    #endregion IQueryable Supported Operations


    #region IList Supported Operations:
    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        var readResults = await _repository.GetAllAsync();

        // Every entity is mapped into a new TListDto; a null list leaves Data null.
        return Map(
            readResults,
            (files) => files.Select(e => e.EntityToModel(new TListDto())).ToList());
    }
    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        var readResults = await _repository.ReadAllAsync();

        return Map(
            readResults,
            (files) => files.Select(e => e.EntityToModel(new TListDto())).ToList());
    }
    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);

        // All entities are fetched, and ToDataSourceResult then applies the request's filters,
        // sorts and paging to the mapped DTOs in memory.
        var readResponse = await _repository.GetListAsync(_ => true);

        var response = new ServiceResponse<DataSourceResult>()
        {
            IsSuccess = readResponse.IsSuccess,
            Message = readResponse.Message,
            MessageKey = readResponse.MessageKey,
            Details = readResponse.Details,
            Exception = readResponse.Exception,

            Data = readResponse.Data?.Select(e => e.EntityToModel(new TListDto())).ToDataSourceResult(dataSourceRequest)
        };

        return response;
    }
    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // Filtering happens after all entities are loaded and mapped, so the predicate sees DTO
        // properties, not entity columns.
        return Map(
            (await GetAllAsync()),
            (files) => files.AsQueryable().Where(predicate).ToList());
    }
    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        return Map(
            await ReadAllAsync(),
            (files) => files.AsQueryable().Where(predicate).ToList());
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
        // The filter string is handed unchanged to the repository, which alone interprets it.
        return _repository.AnyAsync(filter);
    }
    public async Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
    {
        ArgumentNullException.ThrowIfNull(filterDescriptors);

        // Total counts matches before paging, so a page size of 1 keeps Data small and still
        // answers existence. For example, 3 matches give Total 3, one row in Data, and true.
        var readResponse = await GetListAsync(new DataSourceRequest()
        {
            Filters = [.. filterDescriptors],
            Page = 1,
            PageSize = 1
        });

        return Map(readResponse, (result) => result.Total > 0);
    }
    #endregion IList Supported Operations


    #region Helper Methods:

    /// <summary>
    /// Used by the single-item reads; it maps the entity into a new TListDto only when one is
    /// present.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<FileEntity> response)
    {
        return new ServiceResponse<TListDto>()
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
    /// The map delegate runs only on non-null Data; otherwise Data is default, meaning false for
    /// bool and null for lists.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, Func<TSource, TResult> map)
    {
        return new ServiceResponse<TResult>()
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
    /// The source Data is discarded; it only decides whether the already mapped dto is returned or
    /// default.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, TResult dto)
    {
        return new ServiceResponse<TResult>()
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,

            Data = response.Data != null ? dto : default
        };
    }

    #endregion Helper Methods
}
