/*
 * Generic customer service that converts between DTOs and CustomerEntity around
 * ICustomerRepository calls. Each method calls the repository and then builds a new
 * ServiceResponse for the DTO type. It copies the status fields and converts Data with
 * ModelToEntity or EntityToModel, mostly through the private Map helpers. Queries that take an
 * expression predicate load the full list through GetAllAsync or ReadAllAsync and filter it in
 * memory, because the predicates are written against TListDto and not the entity. Delete, count
 * and the string or descriptor Any overloads return the repository result unchanged.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Customers;

/// <summary>
/// TListDto is the shape for reads. TCreateDto and TUpdateDto are the shapes returned by add and
/// update. The new() constraints let each method create an empty DTO as a mapping target.
/// </summary>
public class CustomerAppService<TCreateDto, TUpdateDto, TListDto> : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    private readonly ICustomerRepository _customerRepository;

    public CustomerAppService(ICustomerRepository customerRepository)
    {
        _customerRepository = customerRepository;
    }

    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        var response = await _customerRepository.GetByIdAsync(id);
        return Map(response);
    }

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        var response = await _customerRepository.ReadByIdAsync(id);
        return Map(response);
    }

    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        var response = await _customerRepository.AddAsync(dto.ModelToEntity(new CustomerEntity()), autoSave);
        // The result is mapped back from the entity the repository returned, not from the input
        // dto, so it shows what the repository holds after the add.
        var mappedDto = response.Data!.EntityToModel(new TCreateDto());
        return Map(response, mappedDto);
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        var response = await _customerRepository.AddManyAsync(dtos.Select(d => d.ModelToEntity(new CustomerEntity())), autoSave);
        var mappedDtos = response.Data!.Select(e => e.EntityToModel(new TCreateDto())).ToList();
        return Map(response, mappedDtos);
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // Update first loads the stored entity, then copies the DTO onto it. UpdateManyAsync
        // instead builds fresh entities.
        var response = await _customerRepository.GetByIdAsync(id);
        if (!response.IsSuccess || response.Data == null)
        {
            // If the lookup failed or found nothing, the repository's status and message are
            // returned. Data is null whenever the lookup's Data was null, for example when the id
            // is not found.
            return Map(response, dto);
        }

        // The return value is ignored. The loaded entity passed to UpdateAsync only gets the DTO's
        // values if ModelToEntity writes into the instance it is given.
        dto.ModelToEntity(response.Data);
        var updateResponse = await _customerRepository.UpdateAsync(id, response.Data, autoSave);
        var mappedDto = updateResponse.Data!.EntityToModel(new TUpdateDto());
        return Map(updateResponse, mappedDto);
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Each DTO becomes a new CustomerEntity, and nothing is read from the repository
        // beforehand.
        var response = await _customerRepository.UpdateManyAsync(dtos.Select(d => d.ModelToEntity(new CustomerEntity())), autoSave);
        var mappedDtos = response.Data!.Select(e => e.EntityToModel(new TUpdateDto())).ToList();
        return Map(response, mappedDtos);
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        return _customerRepository.DeleteAsync(id, autoSave);
    }

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return _customerRepository.DeleteManyAsync(ids, autoSave);
    }

    public async Task<ServiceResponse<bool>> AnyAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        var customersResponse = await GetAllAsync();
        // All customers are loaded and mapped before the test runs. If the list response has null
        // Data, the result's Data is the default, false.
        return Map(customersResponse, customers => customers.Any(predicate.Compile()));
    }

    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        var customersResponse = await GetAllAsync();
        // AsQueryable over the in-memory list lets the expression be used as-is. If nothing
        // matches, Data is null.
        return Map(customersResponse, customers => customers.AsQueryable().FirstOrDefault(predicate));
    }

    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        var response = await _customerRepository.GetAllAsync();
        return Map(response, customers => customers.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        var response = await _customerRepository.ReadAllAsync();
        return Map(response, customers => customers.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);

        var response = await _customerRepository.GetListAsync(dataSourceRequest);
        return new ServiceResponse<DataSourceResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null ? null : new DataSourceResult
            {
                Data = ((IEnumerable<CustomerEntity>)response.Data.Data).Select(e => e.EntityToModel(new TListDto())).ToList(),
                Total = response.Data.Total
            }
        };
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        var customersResponse = await GetAllAsync();
        // This is the same in-memory filter as ReadListAsync below, but over GetAllAsync. The
        // DataSourceRequest overload above leaves filtering to the repository instead.
        return Map(customersResponse, customers => customers.AsQueryable().Where(predicate).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        var customersResponse = await ReadAllAsync();
        return Map(customersResponse, customers => customers.AsQueryable().Where(predicate).ToList());
    }

    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return _customerRepository.AnyAsync();
    }

    public Task<ServiceResponse<int>> CountAsync()
    {
        return _customerRepository.CountAsync();
    }

    public Task<ServiceResponse<bool>> AnyAsync(string filter)
    {
        return _customerRepository.AnyAsync(filter);
    }

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
    {
        return _customerRepository.AnyAsync(filterDescriptors);
    }

    /// <summary>
    /// Maps a single-entity response. A null entity gives null Data, while the status fields are
    /// still copied.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<CustomerEntity?> response)
    {
        return new ServiceResponse<TListDto>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null ? default : response.Data.EntityToModel(new TListDto())
        };
    }

    /// <summary>
    /// map is called only when Data is non-null. For example, a list response with null Data gives
    /// Data = default (null for lists, false for bool), and map is never called.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource?> response, Func<TSource, TResult> map)
    {
        return new ServiceResponse<TResult>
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
    /// Returns the DTO the caller already built, but only when the repository response carries
    /// data. When response.Data is null, Data is null even if dto was given, as on the failed
    /// lookup path in UpdateAsync.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource?> response, TResult? dto)
        where TResult : class
    {
        return new ServiceResponse<TResult>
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
