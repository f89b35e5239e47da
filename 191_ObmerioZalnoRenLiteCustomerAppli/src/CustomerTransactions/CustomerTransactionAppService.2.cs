/*
 * Exposes create, read, update, delete and query operations for customer transactions by
 * forwarding each call to the injected repository and converting between the caller's DTO types
 * and CustomerTransactionEntity with the ModelToEntity and EntityToModel extensions. Every result
 * is rebuilt as a new ServiceResponse that copies IsSuccess, Message, MessageKey, Details and
 * Exception from the repository response and replaces only Data. The three private Map overloads
 * do that copying and convert Data only when it is non-null. Queries that take an expression
 * predicate load the full list through GetAllAsync or ReadAllAsync and filter the DTOs in memory,
 * not in the repository.
 */
namespace Obmerio.ZalnoRen.Lite.Customer.Application.CustomerTransactions;

using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerTransactions;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using System.Linq;
using Telerik.DataSource;

using System.Linq.Expressions;


public class CustomerTransactionAppService<TCreateDto, TUpdateDto, TListDto>(ICustomerTransactionRepository customerRepository)
	: IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
	where TCreateDto : ValidatableDto<Guid>, new()
	where TUpdateDto : ValidatableDto<Guid>, new()
	where TListDto : ValidatableDto<Guid>, new()
{
	private ICustomerTransactionRepository customerTransactionRepository = customerRepository;



	public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
	{
		ServiceResponse<CustomerTransactionEntity> result = await customerTransactionRepository.GetByIdAsync(id);
		// Maps a found entity to a new TListDto; a null entity leaves Data null while the status
		// and message fields still pass through.
		return Map(result);
	}

	public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
	{
		ServiceResponse<CustomerTransactionEntity> result = await customerTransactionRepository.ReadByIdAsync(id);
		return Map(result);
	}

	public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
	{
		ArgumentNullException.ThrowIfNull(dto);

		// A fresh entity receives the DTO's values, so only what the DTO carries reaches the
		// repository.
		var source = dto.ModelToEntity<TCreateDto, CustomerTransactionEntity>(new CustomerTransactionEntity());
		ServiceResponse<CustomerTransactionEntity> response = await customerTransactionRepository.AddAsync(source, autoSave);
		// The returned DTO is rebuilt from the entity the repository reports back, not from the
		// caller's instance.
		var model = response.Data.EntityToModel<TCreateDto, CustomerTransactionEntity>(new TCreateDto());
		return Map(response, model);
	}

	public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
	{
		ArgumentNullException.ThrowIfNull(dtos);

		// This Select is deferred, so each DTO is converted when the repository enumerates the
		// sequence.
		var sources = dtos.Select(d => d.ModelToEntity<TCreateDto, CustomerTransactionEntity>(new CustomerTransactionEntity()));
		ServiceResponse<List<CustomerTransactionEntity>> response = await customerTransactionRepository.AddManyAsync(sources, autoSave);
		var models = response.Data.Select(e => e.EntityToModel<TCreateDto, CustomerTransactionEntity>(new TCreateDto()));
		return Map(response, models.ToList());
	}

	public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
	{
		ArgumentNullException.ThrowIfNull(dto);

		// The stored entity is loaded first so the DTO's values overlay it in place, and fields
		// the DTO does not map keep their stored values.
		var existingEntityResponse = await customerTransactionRepository.GetByIdAsync(id);
		if (!existingEntityResponse.IsSuccess || existingEntityResponse.Data == null)
		{
			// Data is the caller's DTO only when the lookup returned a non-null entity; a lookup
			// with null Data yields null Data with the lookup's failure details.
			return Map(existingEntityResponse, dto);
		}

		// ModelToEntity is called for its effect on the loaded entity; its return value is not
		// used.
		dto.ModelToEntity<TUpdateDto, CustomerTransactionEntity>(existingEntityResponse.Data);
		var response = await customerTransactionRepository.UpdateAsync(id, existingEntityResponse.Data, autoSave);
		TUpdateDto tUpdateDto = response.Data.EntityToModel<TUpdateDto, CustomerTransactionEntity>(new TUpdateDto());
		return Map(response, tUpdateDto);
	}

	public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
	{
		ArgumentNullException.ThrowIfNull(dtos);

		// Unlike UpdateAsync, each DTO is written onto a new entity rather than onto a loaded one.
		var sources = dtos.Select(d => d.ModelToEntity<TUpdateDto, CustomerTransactionEntity>(new CustomerTransactionEntity()));
		ServiceResponse<List<CustomerTransactionEntity>> response = await customerTransactionRepository.UpdateManyAsync(sources, autoSave);
		var models = response.Data.Select(e => e.EntityToModel<TUpdateDto, CustomerTransactionEntity>(new TUpdateDto()));
		return Map(response, models.ToList());
	}

	public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
	{
		return customerTransactionRepository.DeleteAsync(id, autoSave);
	}

	public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
	{
		return customerTransactionRepository.DeleteManyAsync(ids, autoSave);
	}

	public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
	{
		ArgumentNullException.ThrowIfNull(predicate);

		var getAllResponse = await GetAllAsync();
		// The predicate is compiled once per call and run against every DTO that GetAllAsync
		// returned; if that list is null, Data stays default and the result reports no match as
		// false.
		return Map(getAllResponse, (List<TListDto> customers) => customers.Any(predicate.Compile()));
	}

	public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
	{
		ArgumentNullException.ThrowIfNull(predicate);

		var getAllResponse = await GetAllAsync();
		// AsQueryable over the in-memory list lets the expression be passed as it is; no match
		// gives a null DTO.
		return Map(getAllResponse, (List<TListDto> customers) => customers.AsQueryable().FirstOrDefault(predicate));
	}

	public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
	{
		ServiceResponse<List<CustomerTransactionEntity>> response = await customerTransactionRepository.GetAllAsync();
		// Each entity becomes a new TListDto, so 3 stored entities give a list of 3 DTOs in the
		// same order.
		return Map(response, (List<CustomerTransactionEntity> customers) => customers.Select(e => e.EntityToModel<TListDto, CustomerTransactionEntity>(new TListDto())).ToList());
	}

	public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
	{
		ServiceResponse<List<CustomerTransactionEntity>> response = await customerTransactionRepository.ReadAllAsync();
		return Map(response, (List<CustomerTransactionEntity> customers) => customers.Select(e => e.EntityToModel<TListDto, CustomerTransactionEntity>(new TListDto())).ToList());
	}

	public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
	{
		ArgumentNullException.ThrowIfNull(dataSourceRequest);

		// Paging, sorting and filtering are carried out by the repository; this method only
		// converts the returned page.
		ServiceResponse<DataSourceResult> repoResponse = await customerTransactionRepository.GetListAsync(dataSourceRequest);
		return new ServiceResponse<DataSourceResult>
		{
			IsSuccess = repoResponse.IsSuccess,
			Message = repoResponse.Message,
			MessageKey = repoResponse.MessageKey,
			Details = repoResponse.Details,
			Data = repoResponse.Data != null
					? new DataSourceResult
					{
						Data = repoResponse.Data.Data.Cast<CustomerTransactionEntity>().Select(e => e.EntityToModel<TListDto, CustomerTransactionEntity>(new TListDto())).ToList(),
						Total = repoResponse.Data.Total,
					}
					: null,
			Exception = repoResponse.Exception
		};
	}

	public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
	{
		ArgumentNullException.ThrowIfNull(predicate);

		var getAllResponse = await GetAllAsync();
		// Filters the DTO list from GetAllAsync in memory, so every row is loaded before the
		// predicate is applied.
		return Map(getAllResponse, (List<TListDto> customers) => customers.AsQueryable().Where(predicate).ToList());
	}

	public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
	{
		ArgumentNullException.ThrowIfNull(predicate);

		var getAllResponse = await ReadAllAsync();
		// Same as the predicate overload of GetListAsync but built on ReadAllAsync.
		return Map(getAllResponse, (List<TListDto> customers) => customers.AsQueryable().Where(predicate).ToList());
	}

	public Task<ServiceResponse<bool>> AnyAsync()
	{
		// The count and existence checks below return the repository's response unchanged, with no
		// DTO mapping.
		return customerTransactionRepository.AnyAsync();
	}

	public Task<ServiceResponse<int>> CountAsync()
	{
		return customerTransactionRepository.CountAsync();
	}

	public Task<ServiceResponse<bool>> AnyAsync(string filter)
	{
		return customerTransactionRepository.AnyAsync(filter);
	}

	public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
	{
		return customerTransactionRepository.AnyAsync(filterDescriptors);
	}

	private static ServiceResponse<TListDto> Map(ServiceResponse<CustomerTransactionEntity> response)
	{
		// Single-entity conversion shared by GetByIdAsync and ReadByIdAsync.
		return new()
		{
			IsSuccess = response.IsSuccess,
			Message = response.Message,
			MessageKey = response.MessageKey,
			Details = response.Details,
			Data = response.Data != null ? response.Data.EntityToModel<TListDto, CustomerTransactionEntity>(new()) : default,
			Exception = response.Exception
		};
	}

	private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, Func<TSource, TResult> map)
	{
		// The map function is invoked only when the source Data is non-null; otherwise Data is
		// default for TResult.
		return new()
		{
			IsSuccess = response.IsSuccess,
			Message = response.Message,
			MessageKey = response.MessageKey,
			Details = response.Details,
			Data = response.Data != null ? map(response.Data) : default,
			Exception = response.Exception
		};
	}

	private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, TResult dto)
	{
		// The source Data is only tested for null and never read, so a successful response carries
		// the supplied DTO instead.
		return new()
		{
			IsSuccess = response.IsSuccess,
			Message = response.Message,
			MessageKey = response.MessageKey,
			Details = response.Details,
			Data = response.Data != null ? dto : default,
			Exception = response.Exception
		};
	}
}
