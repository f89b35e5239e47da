/*
 * Wraps a file-group repository in a generic DTO service. Each call reaches the repository, and
 * returned entities are copied into new DTOs of the caller's create, update or list type. Results
 * keep the repository's ServiceResponse status, messages, details and exception, which the private
 * Map helpers copy across. Predicate queries load every group through GetAllAsync or ReadAllAsync
 * and filter the DTOs in memory. The Telerik grid path filters, sorts and pages the mapped list
 * with ToDataSourceResult.
 */
using System.Linq.Expressions;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.FileGroups;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Repositories;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.FileGroups;

/// <summary>
/// The new() constraints let every method create a blank DTO for EntityToModel to fill, so DTO
/// types need a public parameterless constructor.
/// </summary>
public class FileGroupAppService<TCreateDto, TUpdateDto, TListDto>(IFileGroupRepository fileGroupRepository) :
    IFileGroupAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        var response = await fileGroupRepository.GetByIdAsync(id);

        return Map(response);
    }

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        var response = await fileGroupRepository.ReadByIdAsync(id);

        return Map(response);
    }

    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // The DTO is copied onto a fresh entity, so the repository gets no stored state for this
        // record.
        var entity = dto.ModelToEntity(new Domain.Entities.FileGroupEntity());

        var savedEntity = await fileGroupRepository.AddAsync(entity, autoSave);

        // When the repository returns no entity, resultDto stays null and Map also leaves Data
        // null.
        var resultDto = savedEntity.Data?.EntityToModel(new TCreateDto());

        return Map(savedEntity, resultDto);
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Select is lazy, so the DTO-to-entity mapping runs only when the repository enumerates
        // the sequence.
        var entity = dtos.Select(d => d.ModelToEntity(new Domain.Entities.FileGroupEntity()));

        var savedEntities = await fileGroupRepository.AddManyAsync(entity, autoSave);

        var resultDtos = savedEntities.Data?.Select(e => e.EntityToModel(new TCreateDto()));

        return Map(savedEntities, resultDtos?.ToList());
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        var getResult = await fileGroupRepository.GetByIdAsync(id);

        // A failed or empty lookup is returned at once without saving. Map echoes the caller's dto
        // only when a failed response still carries an entity; otherwise Data is null.
        if (!getResult.IsSuccess || getResult.Data is null)   return Map(getResult, dto);
        
        // The return value is discarded, so the update depends on ModelToEntity writing into the
        // fetched entity that is then passed to UpdateAsync.
        dto.ModelToEntity(getResult.Data);

        var savedEntity = await fileGroupRepository.UpdateAsync(id, getResult.Data, autoSave);

        var resultDto = savedEntity.Data?.EntityToModel(new TUpdateDto());

        return Map(savedEntity, resultDto);
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Unlike UpdateAsync, stored rows are not loaded first. Each entity is built only from
        // what its DTO carries.
        var entity = dtos.Select(d => d.ModelToEntity(new Domain.Entities.FileGroupEntity()));

        var savedEntities = await fileGroupRepository.UpdateManyAsync(entity, autoSave);

        var resultDtos = savedEntities.Data?.Select(e => e.EntityToModel(new TUpdateDto()));

        return Map(savedEntities, resultDtos?.ToList());
    }

    /// <summary>
    /// Deletes pass straight through, and the repository's response is returned unchanged.
    /// </summary>
    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
       return fileGroupRepository.DeleteAsync(id, autoSave);
    }

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return fileGroupRepository.DeleteManyAsync(ids, autoSave);
    }

    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // The whole table is loaded and mapped before the compiled predicate runs. If loading
        // yields no data, Map leaves Data at default, which is false.
        var responseResult = await GetAllAsync();

        return Map(responseResult, fileGroups => fileGroups.Any(predicate.Compile()));
    }

    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        var response = await GetAllAsync();

        // AsQueryable over a List runs the expression in memory, not in the database.
        return Map(response, fileGroups => fileGroups.AsQueryable().FirstOrDefault(predicate));
    }

    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        var response = await fileGroupRepository.GetAllAsync();

        // This differs from ReadAllAsync only in which repository method supplies the entities.
        return Map(response, fileGroups => fileGroups.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        var response = await fileGroupRepository.ReadAllAsync();

        return Map(response, fileGroups => fileGroups.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);

        // The always-true predicate fetches every group, so filtering, sorting and paging by the
        // request all happen after mapping, in memory.
        var response = await fileGroupRepository.GetListAsync(_ => true);

        // If the repository returns null data, Data stays null instead of an empty
        // DataSourceResult.
        var result = new ServiceResponse<DataSourceResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data?.Select(e => e.EntityToModel(new TListDto())).ToDataSourceResult(dataSourceRequest)
        };

        return result;
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        var responseResult = await GetAllAsync();

        return Map(responseResult, fileGroups => fileGroups.AsQueryable().Where(predicate).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        var responseResult = await ReadAllAsync();

        return Map(responseResult, fileGroups => fileGroups.AsQueryable().Where(predicate).ToList());
    }

    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return fileGroupRepository.AnyAsync();
    }

    public Task<ServiceResponse<int>> CountAsync()
    {
        return fileGroupRepository.CountAsync();
    }

    public Task<ServiceResponse<bool>> AnyAsync(string filter)
    {
        return fileGroupRepository.AnyAsync(filter);
    }

    public async Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
    {
        ArgumentNullException.ThrowIfNull(filterDescriptors);

        // The page size of one keeps at most one row in the result, but Total still counts every
        // match. For example, five matching groups give Total 5 with one row returned.
        var response = await GetListAsync(new DataSourceRequest
        {
            Filters = filterDescriptors.ToList(),
            Page = 1,
            PageSize = 1
        });

        // A response with null data maps to false.
        return Map(response, result => result.Total > 0);
    }

    #region Mapping

    /// <summary>
    /// Copies the status fields and maps a single entity into a new list DTO, or leaves Data null
    /// when there is no entity.
    /// </summary>
    private static ServiceResponse<TListDto> Map(
        ServiceResponse<Domain.Entities.FileGroupEntity> response)
    {
        var result = new ServiceResponse<TListDto>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data?.EntityToModel(new TListDto())
        };

        return result;
    }

    /// <summary>
    /// The map function runs only on non-null data. Otherwise Data is default for TResult: null for
    /// lists and false for bool.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(
        ServiceResponse<TSource> response,
        Func<TSource, TResult> map)
    {
        var result = new ServiceResponse<TResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null ? default : map(response.Data)
        };

        return result;
    }

    /// <summary>
    /// The prebuilt dto is used only when the source response has data. This ties a null repository
    /// result to a null DTO even when the caller supplied one.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(
        ServiceResponse<TSource> response,
        TResult dto)
    {
        var result = new ServiceResponse<TResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null ? default : dto
        };

        return result;
    }

    #endregion
}
