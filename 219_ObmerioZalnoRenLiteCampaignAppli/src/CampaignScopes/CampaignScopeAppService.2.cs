/*
 * Wraps a campaign scope repository as a generic application service, converting between the DTO
 * type parameters and CampaignScopeEntity through ModelToEntity and EntityToModel. Every result
 * travels in a ServiceResponse, and the private Map helpers copy its status fields while
 * converting Data. The expression-based queries first load all scopes through GetAllAsync or
 * ReadAllAsync, then filter the mapped DTOs in memory. The string and filter-descriptor overloads
 * instead pass straight to the repository. The only state is the injected repository.
 */
using System.Linq.Expressions;
using Obmerio.Core.Dtos;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignScopes;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.CampaignScopes;

/// <summary>
/// Application service for campaign scopes.
/// </summary>
/// <typeparam name="TCreateDto">The create DTO type.</typeparam>
/// <typeparam name="TUpdateDto">The update DTO type.</typeparam>
/// <typeparam name="TListDto">The list DTO type.</typeparam>
public class CampaignScopeAppService<TCreateDto, TUpdateDto, TListDto>(ICampaignScopeRepository campaignScopeRepository)
    : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    /// <summary>
    /// Converts the repository result through the single-entity Map, so a missing scope gives null
    /// Data with the repository's status fields kept.
    /// </summary>
    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
        => Map(await campaignScopeRepository.GetByIdAsync(id));

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
        => Map(await campaignScopeRepository.ReadByIdAsync(id));

    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // Each add maps the DTO onto a fresh entity instance and passes it on to the repository.
        ServiceResponse<Domain.Entities.CampaignScopeEntity> response = await campaignScopeRepository.AddAsync(dto.ModelToEntity<TCreateDto, Domain.Entities.CampaignScopeEntity>(new Domain.Entities.CampaignScopeEntity()), autoSave);
        // The returned DTO is rebuilt from the entity in the repository response, not from the
        // input DTO.
        TCreateDto responseDto = response.Data!.EntityToModel<TCreateDto, Domain.Entities.CampaignScopeEntity>(new());

        // Data is set to responseDto only when the repository response carries an entity.
        return Map(response, responseDto);
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Select is lazy, so each DTO is converted only when the repository enumerates the
        // sequence.
        ServiceResponse<List<Domain.Entities.CampaignScopeEntity>> response = await campaignScopeRepository.AddManyAsync(dtos.Select(d => d.ModelToEntity<TCreateDto, Domain.Entities.CampaignScopeEntity>(new Domain.Entities.CampaignScopeEntity())), autoSave);
        IEnumerable<TCreateDto> responseDtos = response.Data!.Select(e => e.EntityToModel<TCreateDto, Domain.Entities.CampaignScopeEntity>(new()));

        // ToList materialises the converted DTOs so the response holds a concrete list.
        return Map(response, responseDtos.ToList());
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // The stored entity is loaded first so the DTO can be applied on top of it.
        ServiceResponse<Domain.Entities.CampaignScopeEntity> currentEntity = await campaignScopeRepository.GetByIdAsync(id);

        // On a failed or empty lookup the repository update is skipped and the lookup's status
        // fields are returned; Data is the input DTO only if the lookup still carried an entity,
        // otherwise null.
        if (!currentEntity.IsSuccess || currentEntity.Data is null)
        {
            return Map(currentEntity, dto);
        }

        // Copies the DTO values onto the loaded entity rather than onto a new one, so the update
        // starts from the stored state.
        dto.ModelToEntity(currentEntity.Data);

        ServiceResponse<Domain.Entities.CampaignScopeEntity> response = await campaignScopeRepository.UpdateAsync(id, currentEntity.Data, autoSave);
        TUpdateDto responseDto = response.Data!.EntityToModel<TUpdateDto, Domain.Entities.CampaignScopeEntity>(new());

        return Map(response, responseDto);
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Unlike UpdateAsync, nothing is loaded here: each DTO is mapped onto a new entity, so
        // each entity holds only what the DTO mapping sets.
        ServiceResponse<List<Domain.Entities.CampaignScopeEntity>> response = await campaignScopeRepository.UpdateManyAsync(dtos.Select(d => d.ModelToEntity<TUpdateDto, Domain.Entities.CampaignScopeEntity>(new Domain.Entities.CampaignScopeEntity())), autoSave);
        IEnumerable<TUpdateDto> responseDtos = response.Data!.Select(e => e.EntityToModel<TUpdateDto, Domain.Entities.CampaignScopeEntity>(new()));

        return Map(response, responseDtos.ToList());
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
        => campaignScopeRepository.DeleteAsync(id, autoSave);

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
        => campaignScopeRepository.DeleteManyAsync(ids, autoSave);

    /// <summary>
    /// Checks whether a campaign scope matching the specified predicate exists.
    /// </summary>
    /// <param name="predicate">The predicate used to match campaign scopes.</param>
    /// <returns>A service response indicating whether a matching campaign scope exists.</returns>
    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // The whole set is loaded and mapped to DTOs before testing, so the cost grows with the
        // number of stored scopes.
        ServiceResponse<List<TListDto>> response = await GetAllAsync();

        // The predicate is compiled on every call; if the load returns null Data, Data is
        // default(bool), which is false.
        return Map(response, scopes => scopes.Any(predicate.Compile()));
    }

    /// <summary>
    /// Returns the first campaign scope that matches the specified predicate or null if none exists.
    /// </summary>
    /// <param name="predicate">The predicate used to match campaign scopes.</param>
    /// <returns>A service response containing the matching campaign scope or null.</returns>
    public async Task<ServiceResponse<TListDto?>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        ServiceResponse<List<TListDto>> response = await GetAllAsync();

        // AsQueryable over an in-memory list runs the expression against the loaded DTOs and
        // yields null when none match.
        return Map(response, scopes => scopes.AsQueryable().FirstOrDefault(predicate));
    }

    /// <summary>
    /// Each entity becomes a new TListDto; a null entity list gives null Data and the projection is
    /// skipped.
    /// </summary>
    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
     => Map(await campaignScopeRepository.GetAllAsync(), scopes => scopes.Select(e => e.EntityToModel<TListDto, Domain.Entities.CampaignScopeEntity>(new())).ToList());

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
     => Map(await campaignScopeRepository.ReadAllAsync(), scopes => scopes.Select(e => e.EntityToModel<TListDto, Domain.Entities.CampaignScopeEntity>(new())).ToList());

    /// <summary>
    /// Gets campaign scopes using a Telerik DataSource request.
    /// </summary>
    /// <param name="dataSourceRequest">The Telerik DataSource request.</param>
    /// <returns>A service response containing the DataSource result.</returns>
    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);

        // Filtering, sorting and paging of the request are left to the repository; only the result
        // items are converted here.
        ServiceResponse<DataSourceResult> response = await campaignScopeRepository.GetListAsync(dataSourceRequest);

        // The page items are cast to CampaignScopeEntity, which throws InvalidCastException if
        // they are of another type; Total is copied unchanged, so it keeps the repository's count
        // across all pages, and no other DataSourceResult field is set.
        ServiceResponse<DataSourceResult> mappedResponse = new()
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null
                ? null
                : new DataSourceResult { Data = ((IEnumerable<Domain.Entities.CampaignScopeEntity>)response.Data.Data).Select(e => e.EntityToModel<TListDto, Domain.Entities.CampaignScopeEntity>(new())).ToList(), Total = response.Data.Total }
        };

        return mappedResponse;
    }

    /// <summary>
    /// Gets campaign scopes that match the specified predicate.
    /// </summary>
    /// <param name="predicate">The predicate to filter campaign scopes.</param>
    /// <returns>A service response containing matching campaign scopes.</returns>
    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // Like AnyAsync, this filters in memory after GetAllAsync has loaded and mapped every
        // scope.
        ServiceResponse<List<TListDto>> response = await GetAllAsync();

        return Map(response, scopes => scopes.AsQueryable().Where(predicate).ToList());
    }

    /// <summary>
    /// Reads campaign scopes that match the specified predicate.
    /// </summary>
    /// <param name="predicate">The predicate used to filter campaign scopes.</param>
    /// <returns>A service response containing the matching campaign scopes.</returns>
    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // Same in-memory filtering as the overload above, but the source set comes from
        // ReadAllAsync.
        ServiceResponse<List<TListDto>> response = await ReadAllAsync();

        return Map(response, scopes => scopes.AsQueryable().Where(predicate).ToList());
    }

    public Task<ServiceResponse<bool>> AnyAsync()
        => campaignScopeRepository.AnyAsync();

    public Task<ServiceResponse<int>> CountAsync()
        => campaignScopeRepository.CountAsync();

    /// <summary>
    /// The string filter goes to the repository as is, unlike the expression overload, which
    /// filters loaded DTOs.
    /// </summary>
    public Task<ServiceResponse<bool>> AnyAsync(string filter) => campaignScopeRepository.AnyAsync(filter);

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors) => campaignScopeRepository.AnyAsync(filterDescriptors);

    /// <summary>
    /// Maps one entity to a new TListDto, copying IsSuccess, Message, MessageKey, Details and
    /// Exception unchanged.
    /// </summary>
    private static ServiceResponse<TListDto?> Map(ServiceResponse<Domain.Entities.CampaignScopeEntity> response)
    {
        return new ServiceResponse<TListDto?>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null
                ? null
                : response.Data.EntityToModel<TListDto, Domain.Entities.CampaignScopeEntity>(new())
        };
    }

    /// <summary>
    /// The map delegate runs only when Data is non-null; otherwise Data is default, for example
    /// null for a list and false for bool.
    /// </summary>
    private static ServiceResponse<TResult?> Map<TSource, TResult>(ServiceResponse<TSource> response, Func<TSource, TResult> map)
    {
        return new ServiceResponse<TResult?>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null ? default : map(response.Data)
        };
    }

    /// <summary>
    /// The DTO is built by the caller before this runs and is kept only when the source response
    /// has Data; UpdateAsync uses this to return its input DTO with the lookup's status.
    /// </summary>
    private static ServiceResponse<TResult?> Map<TSource, TResult>(ServiceResponse<TSource> response, TResult dto)
    {
        return new ServiceResponse<TResult?>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null ? default : dto
        };
    }
}
