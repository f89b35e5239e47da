/*
 * Maps warehouse definition entities from a repository to caller-chosen DTO types and back,
 * wrapping each repository ServiceResponse in a new one that carries the same IsSuccess, Message,
 * MessageKey, Details and Exception. Add and update methods turn DTOs into entities, call the
 * repository, then turn the returned entities back into DTOs. Predicate queries load the whole
 * list through GetAllAsync or ReadAllAsync and filter the DTOs in memory. Deletes, counts and the
 * filter-string or descriptor checks go straight to the repository. Three private Map overloads
 * copy the status fields and decide what goes into Data.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseDefinitions;
using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Repositories;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Application.WarehouseDefinitions;

/// <summary>
/// The new() constraints let the target-typed new() arguments build an empty DTO for EntityToModel
/// to fill.
/// </summary>
public class WarehouseDefinitionAppService<TCreateDto, TUpdateDto, TListDto>
    : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    private readonly IWarehouseDefinitionRepository _warehouseDefinitionRepository;

    public WarehouseDefinitionAppService(IWarehouseDefinitionRepository warehouseDefinitionRepository)
    {
        _warehouseDefinitionRepository = warehouseDefinitionRepository;
    }

    /// <summary>
    /// Uses the single-argument Map, so a missing entity yields a response with Data left at
    /// default while its status fields carry over.
    /// </summary>
    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
        => Map(await _warehouseDefinitionRepository.GetByIdAsync(id));

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
        => Map(await _warehouseDefinitionRepository.ReadByIdAsync(id));

    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // The DTO is copied onto a fresh entity, and autoSave is passed through unchanged.
        var warehouseEntity = await _warehouseDefinitionRepository.AddAsync(dto.ModelToEntity<TCreateDto, WarehouseDefinitionEntity>(new()), autoSave);
        // A failed save comes back without an entity; Map then leaves Data empty.
        var returnedDto = warehouseEntity.Data?.EntityToModel<TCreateDto, WarehouseDefinitionEntity>(new());

        return Map(warehouseEntity, returnedDto);
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        var warehouseEntities = await _warehouseDefinitionRepository.AddManyAsync(dtos.Select(d => d.ModelToEntity<TCreateDto, WarehouseDefinitionEntity>(new())), autoSave);
        // Each entity the repository returns is converted back to TCreateDto, so the caller gets
        // the stored values rather than its own input objects.
        var returnedDtos = warehouseEntities.Data.Select(e => e.EntityToModel<TCreateDto, WarehouseDefinitionEntity>(new()));

        return Map(warehouseEntities, returnedDtos.ToList());
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // Loads the existing entity first so the DTO is written onto that same instance, which is
        // then handed to UpdateAsync.
        var sourceEntity = await _warehouseDefinitionRepository.GetByIdAsync(id);

        // If the load fails and returns no entity, Map yields Data as default; if it fails but
        // returns an entity, Data is the unchanged input dto.
        if (sourceEntity.IsSuccess is false || sourceEntity.Data is null)
            return Map(sourceEntity, dto);

        dto.ModelToEntity(sourceEntity.Data);

        var warehouseEntity = await _warehouseDefinitionRepository.UpdateAsync(id, sourceEntity.Data, autoSave);
        var returnedDto = warehouseEntity.Data?.EntityToModel<TUpdateDto, WarehouseDefinitionEntity>(new());

        return Map(warehouseEntity, returnedDto);
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Unlike UpdateAsync, no entities are loaded here: each DTO becomes a new entity that is
        // passed straight to the repository.
        var warehouseEntities = await _warehouseDefinitionRepository.UpdateManyAsync(dtos.Select(d => d.ModelToEntity<TUpdateDto, WarehouseDefinitionEntity>(new())), autoSave);
        var returnedDtos = warehouseEntities.Data.Select(e => e.EntityToModel<TUpdateDto, WarehouseDefinitionEntity>(new()));

        return Map(warehouseEntities, returnedDtos.ToList());
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
        => _warehouseDefinitionRepository.DeleteAsync(id, autoSave);

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
        => _warehouseDefinitionRepository.DeleteManyAsync(ids, autoSave);

    public async Task<ServiceResponse<bool>> AnyAsync(
        System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // The predicate is compiled and run over every DTO from GetAllAsync; if that list comes
        // back null, Map leaves Data at false.
        return Map(await GetAllAsync(), warehouses => warehouses.Any(predicate.Compile()));
    }

    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(
        System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // AsQueryable over the in-memory list only lets the expression be used directly; filtering
        // still happens on the loaded DTOs, and no match gives a null Data.
        return Map(await GetAllAsync(), warehouses => warehouses.AsQueryable().FirstOrDefault(predicate));
    }

    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
        => Map(await _warehouseDefinitionRepository.GetAllAsync(),
               warehouses => warehouses.Select(e => e.EntityToModel<TListDto, WarehouseDefinitionEntity>(new())).ToList());

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
        => Map(await _warehouseDefinitionRepository.ReadAllAsync(),
               warehouses => warehouses.Select(e => e.EntityToModel<TListDto, WarehouseDefinitionEntity>(new())).ToList());

    /// <summary>
    /// Paging, sorting and filtering are left to the repository; this method only converts the page
    /// it returns.
    /// </summary>
    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);

        var items = await _warehouseDefinitionRepository.GetListAsync(dataSourceRequest);

        return new()
        {
            IsSuccess = items.IsSuccess,
            Message = items.Message,
            MessageKey = items.MessageKey,
            Details = items.Details,
            Exception = items.Exception,
            Data = items.Data is null ? null : new()
            {
                Data = ((IEnumerable<WarehouseDefinitionEntity>)items.Data.Data).Select(e => e.EntityToModel<TListDto, WarehouseDefinitionEntity>(new())).ToList(),
                Total = items.Data.Total
            }
        };
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(
        System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        return Map(await GetAllAsync(), warehouses => warehouses.AsQueryable().Where(predicate).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(
        System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // Same as the predicate GetListAsync, but built on ReadAllAsync instead of GetAllAsync.
        return Map(await ReadAllAsync(), warehouses => warehouses.AsQueryable().Where(predicate).ToList());
    }

    public Task<ServiceResponse<bool>> AnyAsync()
        => _warehouseDefinitionRepository.AnyAsync();

    public Task<ServiceResponse<int>> CountAsync()
        => _warehouseDefinitionRepository.CountAsync();

    public Task<ServiceResponse<bool>> AnyAsync(string filter)
        => _warehouseDefinitionRepository.AnyAsync(filter);

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
        => _warehouseDefinitionRepository.AnyAsync(filterDescriptors);

    /// <summary>
    /// Example: a successful lookup returns an entity, which becomes a new TListDto; a lookup that
    /// finds nothing leaves Data null while IsSuccess and Message pass through.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<WarehouseDefinitionEntity> response)
        => new()
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null ? default : response.Data.EntityToModel<TListDto, WarehouseDefinitionEntity>(new())
        };

    /// <summary>
    /// map runs only when response.Data is non-null, so the lambdas passed in never receive null.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(
        ServiceResponse<TSource> response,
        Func<TSource, TResult> map)
        => new()
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null ? default : map(response.Data)
        };

    /// <summary>
    /// dto is returned only when response.Data is non-null; its content is not taken from the
    /// response, so the status fields and Data can come from different objects.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource,TResult>(ServiceResponse<TSource> response, TResult dto)
        => new()
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null ? default : dto
        };
}
