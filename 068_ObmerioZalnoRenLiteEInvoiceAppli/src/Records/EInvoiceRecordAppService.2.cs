/*
 * Adapts an EInvoiceRecord repository to three DTO shapes: one for create, one for update and one
 * for list and read results. Each method calls the repository and converts between DTOs and
 * entities with ModelToEntity and EntityToModel. The private Map overloads then copy the
 * repository's status, messages and exception into a response typed for the DTO. The queries that
 * take a predicate load the whole list through GetAllAsync or ReadAllAsync and filter it in
 * memory. Deletes, counts and the filter-based AnyAsync calls return the repository's response
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Records;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Repositories;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Telerik.DataSource;
namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Records;
/// <summary>
/// The new() constraints let every method create an empty DTO as the target of EntityToModel.
/// </summary>
public class EInvoiceRecordAppService<TCreateDto, TUpdateDto, TListDto> : IAppService<TCreateDto, TUpdateDto, TListDto, Guid> where TCreateDto : ValidatableDto<Guid>, new() where TUpdateDto : ValidatableDto<Guid>, new() where TListDto : ValidatableDto<Guid>, new()
{
    private readonly IEInvoiceRepository _repository;
    public EInvoiceRecordAppService(IEInvoiceRepository repository)
    {
        _repository = repository;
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
        // The DTO's values are copied onto a fresh EInvoiceRecord before it is handed to the
        // repository.
        var entity = dto.ModelToEntity<TCreateDto, EInvoiceRecord>(new EInvoiceRecord());
        var response = await _repository.AddAsync(entity, autoSave);
        // The returned DTO is rebuilt from the entity the repository gave back, not the caller's
        // input.
        TCreateDto dto2 = response.Data.EntityToModel(new TCreateDto());
        return Map(response, dto2);
    }
    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        // Select is lazy, so the DTOs are converted only when the repository enumerates the
        // sequence.
        var entities = dtos.Select((TCreateDto d) => d.ModelToEntity<TCreateDto, EInvoiceRecord>(new EInvoiceRecord()));
        var response = await _repository.AddManyAsync(entities, autoSave);
        IEnumerable<TCreateDto> values = response.Data.Select((EInvoiceRecord e) => e.EntityToModel(new TCreateDto()));
        return Map(response, values.ToList());
    }
    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        // The stored record is loaded first so the DTO's values are written onto that existing
        // entity.
        var entityResponse = await _repository.GetByIdAsync(id);
        if (!entityResponse.IsSuccess || entityResponse.Data == null)
        {
            // Map with a DTO sets Data to the caller's dto only when the lookup returned an
            // entity. A failed lookup with no entity therefore gives Data null, along with the
            // lookup's failure status and message.
            return Map(entityResponse, dto);
        }
        dto.ModelToEntity(entityResponse.Data);
        var response = await _repository.UpdateAsync(id, entityResponse.Data, autoSave);
        TUpdateDto dto2 = response.Data.EntityToModel(new TUpdateDto());
        return Map(response, dto2);
    }
    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        // Unlike UpdateAsync, no stored record is loaded here: each entity is built from a new
        // EInvoiceRecord filled only from its DTO.
        var entities = dtos.Select((TUpdateDto d) => d.ModelToEntity<TUpdateDto, EInvoiceRecord>(new EInvoiceRecord()));
        var response = await _repository.UpdateManyAsync(entities, autoSave);
        IEnumerable<TUpdateDto> values = response.Data.Select((EInvoiceRecord e) => e.EntityToModel(new TUpdateDto()));
        return Map(response, values.ToList());
    }
    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        return _repository.DeleteAsync(id, autoSave);
    }
    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return _repository.DeleteManyAsync(ids, autoSave);
    }
    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        // Every record is loaded and mapped, then the predicate is compiled and tested in memory.
        // If the load returns no data, Data ends up as default(bool), which is false, and the
        // load's status is copied.
        var response = await GetAllAsync();
        return Map(response, (List<TListDto> list) => list.Any(predicate.Compile()));
    }
    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        var response = await GetAllAsync();
        // AsQueryable over the in-memory list lets the expression be used directly. The query runs
        // locally rather than in the repository.
        return Map(response, (List<TListDto> list) => list.AsQueryable().FirstOrDefault(predicate));
    }
    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        var response = await _repository.GetAllAsync();
        return Map(response, (List<EInvoiceRecord> list) => (from e in list
            select e.EntityToModel(new TListDto())).ToList());
    }
    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        var response = await _repository.ReadAllAsync();
        return Map(response, (List<EInvoiceRecord> list) => (from e in list
            select e.EntityToModel(new TListDto())).ToList());
    }
    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);
        // Paging, sorting and filtering come from the DataSourceRequest and are handled by the
        // repository, so only the returned page is converted.
        var response = await _repository.GetListAsync(dataSourceRequest);
        return new ServiceResponse<DataSourceResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = ((response.Data == null) ? null : new DataSourceResult
            {
                Data = ((IEnumerable<EInvoiceRecord>)response.Data.Data).Select((EInvoiceRecord e) => e.EntityToModel(new TListDto())).ToList(),
                Total = response.Data.Total
            })
        };
    }
    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        var response = await GetAllAsync();
        // Same full-load-then-filter approach as AnyAsync, with every matching DTO returned.
        return Map(response, (List<TListDto> list) => list.AsQueryable().Where(predicate).ToList());
    }
    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        // Mirrors GetListAsync but loads its source list through ReadAllAsync.
        var response = await ReadAllAsync();
        return Map(response, (List<TListDto> list) => list.AsQueryable().Where(predicate).ToList());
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
        return _repository.AnyAsync(filter);
    }
    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
    {
        return _repository.AnyAsync(filterDescriptors);
    }
    /// <summary>
    /// A null entity stays null instead of becoming an empty DTO.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<EInvoiceRecord> response)
    {
        return new ServiceResponse<TListDto>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data?.EntityToModel(new TListDto())
        };
    }
    /// <summary>
    /// The map function runs only when the source Data is non-null. Otherwise Data becomes
    /// default(TResult): null for lists and DTOs, false for bool.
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
            Data = ((response.Data == null) ? default(TResult) : map(response.Data))
        };
    }
    /// <summary>
    /// The source Data only decides between the supplied dto and default(TResult); its own value is
    /// discarded.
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
            Data = ((response.Data == null) ? default(TResult) : dto)
        };
    }
}
