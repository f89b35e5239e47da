/*
 * A generic application service for customer property records. It turns DTOs into
 * CustomerPropertyEntity objects with ModelToEntity and back with EntityToModel, and hands storage
 * work to the repository. Each repository response is rebuilt as a new ServiceResponse by one of
 * three Map helpers, which copy the success flag, message, key, details and exception unchanged.
 * The predicate queries load the full list through GetAllAsync or ReadAllAsync and filter it in
 * memory. Counts and filter-string checks go straight to the repository.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerProperties;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.CustomerProperties;

/// <summary>
/// Each DTO type needs a parameterless constructor, because result DTOs are created with
/// Activator.CreateInstance before entity values are copied into them.
/// </summary>
public class CustomerPropertyAppService<TCreateDto, TUpdateDto, TListDto>(
    ICustomerPropertyRepository customerRepository) :
    IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        var response = await customerRepository.GetByIdAsync(id);
        return Map(response);
    }

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        var response = await customerRepository.ReadByIdAsync(id);
        return Map(response);
    }

    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        var source = dto.ModelToEntity(new CustomerPropertyEntity());
        var response = await customerRepository.AddAsync(source, autoSave);
        // The returned DTO is filled from the entity in the repository response, not from the
        // input, so it shows what the stored entity holds.
        var resultDto = response.Data.EntityToModel(Activator.CreateInstance<TCreateDto>());
        return Map(response, resultDto);
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        var entities = dtos.Select(d => d.ModelToEntity(new CustomerPropertyEntity())).ToList();
        var response = await customerRepository.AddManyAsync(entities, autoSave);
        var resultDtos = response.Data.Select(e => e.EntityToModel(Activator.CreateInstance<TCreateDto>())).ToList();
        return Map(response, resultDtos);
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        // An update first loads the stored entity. If the load fails or finds nothing, that status
        // is passed back unchanged. The caller's DTO is returned as Data only when the loaded
        // entity is non-null, so for a missing id Data is null.
        var currentResponse = await customerRepository.GetByIdAsync(id);
        if (!currentResponse.IsSuccess || currentResponse.Data is null)
            return Map(currentResponse, dto);
        // The DTO is copied onto the loaded entity rather than a new one, so any field the mapping
        // leaves alone keeps its stored value.
        dto.ModelToEntity(currentResponse.Data);
        var response = await customerRepository.UpdateAsync(id, currentResponse.Data, autoSave);
        var resultDto = response.Data.EntityToModel(Activator.CreateInstance<TUpdateDto>());
        return Map(response, resultDto);
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        // Unlike UpdateAsync, this maps each DTO onto a fresh entity without loading the stored
        // row, so untouched fields carry the new entity's defaults.
        var entities = dtos.Select(d => d.ModelToEntity(new CustomerPropertyEntity())).ToList();
        var response = await customerRepository.UpdateManyAsync(entities, autoSave);
        var resultDtos = response.Data.Select(e => e.EntityToModel(Activator.CreateInstance<TUpdateDto>())).ToList();
        return Map(response, resultDtos);
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        return customerRepository.DeleteAsync(id, autoSave);
    }

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return customerRepository.DeleteManyAsync(ids, autoSave);
    }

    public async Task<ServiceResponse<bool>> AnyAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        // The predicate is compiled on each call and run against the whole in-memory list. If the
        // list response has null Data, the result is false with the list's status flags.
        var response = await GetAllAsync();
        return Map(response, customers => customers.Any(predicate.Compile()));
    }

    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        var response = await GetAllAsync();
        // AsQueryable wraps the in-memory list, so the expression is run by LINQ to Objects rather
        // than by the repository.
        return Map(response, customers => customers.AsQueryable().FirstOrDefault(predicate));
    }

    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        var response = await customerRepository.GetAllAsync();
        return Map(response, customers => customers.Select(e => e.EntityToModel(Activator.CreateInstance<TListDto>())).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        var response = await customerRepository.ReadAllAsync();
        return Map(response, customers => customers.Select(e => e.EntityToModel(Activator.CreateInstance<TListDto>())).ToList());
    }

    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);
        var response = await customerRepository.GetListAsync(dataSourceRequest);
        // A new DataSourceResult is built with only Data and Total set. Any other properties of
        // the repository result are not carried over, and the rows must be CustomerPropertyEntity
        // instances or the cast throws.
        return new ServiceResponse<DataSourceResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is not null
                ? new DataSourceResult
                {
                    Data = ((IEnumerable<CustomerPropertyEntity>)response.Data.Data).Select(e => e.EntityToModel(Activator.CreateInstance<TListDto>())).ToList(),
                    Total = response.Data.Total
                }
                : null
        };
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        // Filters the GetAllAsync list. ReadListAsync below does the same over ReadAllAsync.
        var response = await GetAllAsync();
        return Map(response, customers => customers.AsQueryable().Where(predicate).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        var response = await ReadAllAsync();
        return Map(response, customers => customers.AsQueryable().Where(predicate).ToList());
    }

    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return customerRepository.AnyAsync();
    }

    public Task<ServiceResponse<int>> CountAsync()
    {
        return customerRepository.CountAsync();
    }

    public Task<ServiceResponse<bool>> AnyAsync(string filter)
    {
        return customerRepository.AnyAsync(filter);
    }

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
    {
        return customerRepository.AnyAsync(filterDescriptors);
    }

    /// <summary>
    /// Maps a single-entity response into a fresh TListDto, leaving Data as default when the entity
    /// is null.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<CustomerPropertyEntity> response)
    {
        return new ServiceResponse<TListDto>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is not null ? response.Data.EntityToModel(Activator.CreateInstance<TListDto>()) : default
        };
    }

    /// <summary>
    /// The map function runs only when Data is non-null. For example, a failed response with null
    /// Data returns IsSuccess false and Data default without calling map.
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
            Data = response.Data is not null ? map(response.Data) : default
        };
    }

    /// <summary>
    /// Used where the result DTO is already built. The DTO is kept only when the source response
    /// has Data, and the status fields always come from that source response.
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
            Data = response.Data is not null ? dto : default
        };
    }
}
