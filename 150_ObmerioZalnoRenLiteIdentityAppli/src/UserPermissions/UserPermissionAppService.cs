/*
 * Exposes user-permission create, read, update, delete and query calls in DTO form by delegating
 * to the permission repository and converting with ModelToEntity and EntityToModel. Each
 * repository result is rewrapped in a new ServiceResponse that copies the success flag, message,
 * message key, details and exception, and converts Data only when it is non-null. Predicate
 * queries load the whole list through GetAllAsync or ReadAllAsync and filter it in memory, not in
 * the repository. The non-generic class fixes the three DTO types for the concrete contract.
 */
using System.Linq.Expressions;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.UserPermissions;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Identity.Application.UserPermissions;

public class UserPermissionAppService : UserPermissionAppService<CreateUserPermissionInput, UpdateUserPermissionInput, UserPermissionDto>, IUserPermissionAppService
{
    public UserPermissionAppService(IUserPermissionRepository userPermissionRepository) : base(userPermissionRepository)
    {
    }
}

/// <summary>
/// The new() constraints let the mapping code create a fresh DTO for every entity it converts.
/// </summary>
public class UserPermissionAppService<TCreateDto, TUpdateDto, TListDto>(IUserPermissionRepository userPermissionRepository) : IUserPermissionAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    #region IAppService<TCreateDto, TUpdateDto, TListDto, Guid>

    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id) => Map(await userPermissionRepository.GetByIdAsync(id));

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id) => Map(await userPermissionRepository.ReadByIdAsync(id));

    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // The entity returned by the repository, not the input DTO, is mapped back, so values the
        // repository sets on the entity appear in the result.
        return Map<UserPermissionEntity, TCreateDto>(await userPermissionRepository.AddAsync(dto.ModelToEntity(new UserPermissionEntity()), autoSave), entity => entity.EntityToModel(new TCreateDto()));
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        return Map<List<UserPermissionEntity>, List<TCreateDto>>(await userPermissionRepository.AddManyAsync(dtos.Select(d => d.ModelToEntity(new UserPermissionEntity())), autoSave), entities => entities.Select(e => e.EntityToModel(new TCreateDto())).ToList());
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // Loading the stored entity first means fields the DTO does not write keep their stored
        // values.
        ServiceResponse<UserPermissionEntity> existingEntity = await userPermissionRepository.GetByIdAsync(id);
        if (!existingEntity.IsSuccess || existingEntity.Data is null)
        {
            // Here Data is the caller's DTO only when the lookup failed but still returned an
            // entity. A missing entity gives null Data with the lookup's message and success flag.
            return Map<UserPermissionEntity, TUpdateDto>(existingEntity, dto);
        }

        // The return value is discarded, so the update relies on the DTO's values being written
        // into the loaded entity itself.
        dto.ModelToEntity(existingEntity.Data);

        return Map<UserPermissionEntity, TUpdateDto>(await userPermissionRepository.UpdateAsync(id, existingEntity.Data, autoSave), entity => entity.EntityToModel(new TUpdateDto()));
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Unlike UpdateAsync, each DTO is written into a new entity without loading the stored
        // one, so the repository receives only what ModelToEntity sets.
        return Map<List<UserPermissionEntity>, List<TUpdateDto>>(await userPermissionRepository.UpdateManyAsync(dtos.Select(d => d.ModelToEntity(new UserPermissionEntity())), autoSave), entities => entities.Select(e => e.EntityToModel(new TUpdateDto())).ToList());
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true) => userPermissionRepository.DeleteAsync(id, autoSave);

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true) => userPermissionRepository.DeleteManyAsync(ids, autoSave);

    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // The predicate is compiled on every call and run over the full in-memory list. If
        // GetAllAsync returns no Data, the result's Data is false, the default for bool.
        return Map<List<TListDto>, bool>(await GetAllAsync(), userPermissions => userPermissions.Any(predicate.Compile()));
    }

    public async Task<ServiceResponse<TListDto?>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // AsQueryable lets the expression be applied without compiling it. Data is null both when
        // no item matches and when the list could not be loaded.
        return Map<List<TListDto>, TListDto?>(await GetAllAsync(), userPermissions => userPermissions.AsQueryable().FirstOrDefault(predicate));
    }

    #endregion

    #region IListAppService<TListDto, Guid>

    /// <summary>
    /// Each entity is converted into its own new TListDto. A failed repository call yields null
    /// Data with the failure fields copied.
    /// </summary>
    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync() => Map<List<UserPermissionEntity>, List<TListDto>>(await userPermissionRepository.GetAllAsync(), userPermissions => userPermissions.Select(e => e.EntityToModel(new TListDto())).ToList());

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync() => Map<List<UserPermissionEntity>, List<TListDto>>(await userPermissionRepository.ReadAllAsync(), userPermissions => userPermissions.Select(e => e.EntityToModel(new TListDto())).ToList());

    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);

        // Paging, sorting and filtering from the request are applied by the repository. This
        // method only converts the returned page.
        ServiceResponse<DataSourceResult> result = await userPermissionRepository.GetListAsync(dataSourceRequest);

        // The result is rebuilt so its items are TListDto objects rather than entities. If the
        // page data is not a sequence of entities, the items become an empty list, while Total
        // still comes from the repository.
        return new ServiceResponse<DataSourceResult>
        {
            IsSuccess = result.IsSuccess,
            Message = result.Message,
            MessageKey = result.MessageKey,
            Details = result.Details,
            Exception = result.Exception,
            Data = result.Data is not null ? new DataSourceResult
            {
                Data = result.Data.Data is IEnumerable<UserPermissionEntity> entities ? entities.Select(e => e.EntityToModel(new TListDto())).ToList() : new List<TListDto>(),
                Total = result.Data.Total
            } : null
        };
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // Filtering happens after every record is loaded and converted, so the cost grows with the
        // full table size, not with the number of matches.
        return Map<List<TListDto>, List<TListDto>>(await GetAllAsync(), userPermissions => userPermissions.AsQueryable().Where(predicate).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // This is the same as GetListAsync with a predicate, but the records come from
        // ReadAllAsync.
        return Map<List<TListDto>, List<TListDto>>(await ReadAllAsync(), userPermissions => userPermissions.AsQueryable().Where(predicate).ToList());
    }

    #endregion

    #region IListBaseAppService

    /// <summary>
    /// These overloads pass straight through because their results need no DTO conversion.
    /// </summary>
    public Task<ServiceResponse<bool>> AnyAsync() => userPermissionRepository.AnyAsync();

    public Task<ServiceResponse<int>> CountAsync() => userPermissionRepository.CountAsync();

    public Task<ServiceResponse<bool>> AnyAsync(string filter) => userPermissionRepository.AnyAsync(filter);

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors) => userPermissionRepository.AnyAsync(filterDescriptors);

    #endregion

    #region Services

    /// <summary>
    /// This is the single-entity form used by GetByIdAsync and ReadByIdAsync. A null entity leaves
    /// Data null.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<UserPermissionEntity> response) => new()
    {
        IsSuccess = response.IsSuccess,
        Message = response.Message,
        MessageKey = response.MessageKey,
        Details = response.Details,
        Exception = response.Exception,
        Data = response.Data?.EntityToModel(new TListDto())
    };

    /// <summary>
    /// The converter runs only on non-null Data. Otherwise Data is default(TResult), which is null
    /// for lists and DTOs and false for bool.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, Func<TSource, TResult> map) => new()
    {
        IsSuccess = response.IsSuccess,
        Message = response.Message,
        MessageKey = response.MessageKey,
        Details = response.Details,
        Exception = response.Exception,
        Data = response.Data is not null ? map(response.Data) : default
    };

    /// <summary>
    /// No conversion happens here: the given DTO is returned as Data whenever the source response
    /// carries data.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, TResult dto) => new()
    {
        IsSuccess = response.IsSuccess,
        Message = response.Message,
        MessageKey = response.MessageKey,
        Details = response.Details,
        Exception = response.Exception,
        Data = response.Data is not null ? dto : default
    };

    #endregion
}
