/*
 * Exposes the repository of EInvoiceDocumentNumberDefinition entities through a generic service
 * that works only in the caller's create, update and list DTO types, converting with ModelToEntity
 * and EntityToModel. Writes and simple checks go to the repository. Predicate queries first load
 * and convert the whole set through GetAllAsync or ReadAllAsync, then filter in memory. The
 * private Map overloads build every returned ServiceResponse, copying its status fields and
 * converting Data only when it is non-null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.DocumentNumberDefinitions;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.DocumentNumberDefinitions;

/// <summary>
/// The three DTO types are created with new() each time an entity is converted, so each result DTO
/// is a fresh instance.
/// </summary>
public class EInvoiceDocumentNumberDefinitionAppService<TCreateDto, TUpdateDto, TListDto>(
    IEInvoiceDocumentNumberDefinitionRepository repository)
    : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : Obmerio.Core.Dtos.ValidatableDto<Guid>, new()
    where TUpdateDto : Obmerio.Core.Dtos.ValidatableDto<Guid>, new()
    where TListDto : Obmerio.Core.Dtos.ValidatableDto<Guid>, new()
{
    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        var response = await repository.GetByIdAsync(id);
        return Map(response);
    }

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        var response = await repository.ReadByIdAsync(id);
        return Map(response);
    }

    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // The DTO is copied onto a new entity, and the returned DTO is rebuilt from the entity the
        // repository hands back, not from the input.
        var response = await repository.AddAsync(dto.ModelToEntity<TCreateDto, EInvoiceDocumentNumberDefinition>(new EInvoiceDocumentNumberDefinition()), autoSave);
        var responseDto = response.Data.EntityToModel<TCreateDto, EInvoiceDocumentNumberDefinition>(new TCreateDto());
        return Map(response, responseDto);
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos,
        bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Select is deferred, so each DTO is converted only as the repository enumerates the
        // sequence.
        var response = await repository.AddManyAsync(dtos.Select(d =>
            d.ModelToEntity<TCreateDto, EInvoiceDocumentNumberDefinition>(
                new EInvoiceDocumentNumberDefinition())), autoSave);
        var responseDtos = response.Data.Select(e =>
            e.EntityToModel<TCreateDto, EInvoiceDocumentNumberDefinition>(new TCreateDto()));
        return Map(response, responseDtos.ToList());
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // The stored entity is loaded first so the DTO is applied onto it rather than onto a blank
        // entity, unlike UpdateManyAsync.
        var getResponse = await repository.GetByIdAsync(id);
        if (!getResponse.IsSuccess || getResponse.Data is null)
        {
            // The get response's status is passed through; its Data is null here unless the get
            // failed while still returning an entity, in which case the input DTO is returned as
            // Data.
            return Map(getResponse, dto);
        }

        // The return value is ignored, so the update depends on ModelToEntity writing into the
        // loaded instance that is then passed to UpdateAsync.
        dto.ModelToEntity(getResponse.Data);
        var response = await repository.UpdateAsync(id, getResponse.Data, autoSave);
        var responseDto = response.Data.EntityToModel<TUpdateDto, EInvoiceDocumentNumberDefinition>(new TUpdateDto());
        return Map(response, responseDto);
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos,
        bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Unlike UpdateAsync, nothing is loaded first: each DTO becomes a new entity that is
        // handed straight to the repository.
        var response = await repository.UpdateManyAsync(dtos.Select(d =>
            d.ModelToEntity<TUpdateDto, EInvoiceDocumentNumberDefinition>(
                new EInvoiceDocumentNumberDefinition())), autoSave);
        var responseDtos =
            response.Data.Select(e =>
                e.EntityToModel<TUpdateDto, EInvoiceDocumentNumberDefinition>(new TUpdateDto()));
        return Map(response, responseDtos.ToList());
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        // Delete results carry only a bool, so the repository response is returned without
        // mapping.
        return repository.DeleteAsync(id, autoSave);
    }

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return repository.DeleteManyAsync(ids, autoSave);
    }

    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // Every entity is loaded and converted before the compiled predicate runs, so cost grows
        // with the whole set; if the load returns null Data, the result's Data is false.
        var getAllResponse = await GetAllAsync();
        return Map(getAllResponse, list => list.Any(predicate.Compile()));
    }

    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        var getAllResponse = await GetAllAsync();
        // AsQueryable over the in-memory list runs the expression locally; when nothing matches,
        // or the load returned no list, Data is null.
        return Map(getAllResponse, list => list.AsQueryable().FirstOrDefault(predicate));
    }

    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        var response = await repository.GetAllAsync();
        // Each entity is converted to a new TListDto; a null list stays null instead of becoming
        // an empty list.
        return Map(response, list =>
            list.Select(e => e.EntityToModel<TListDto, EInvoiceDocumentNumberDefinition>(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        var response = await repository.ReadAllAsync();
        return Map(response, list =>
            list.Select(e => e.EntityToModel<TListDto, EInvoiceDocumentNumberDefinition>(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);

        var response = await repository.GetListAsync(dataSourceRequest);
        // Status fields are copied as is; only Data is rebuilt, converting each row to TListDto
        // and keeping the repository's Total.
        var result = new ServiceResponse<DataSourceResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is not null
                ? new DataSourceResult
                {
                    Data = ((IEnumerable<EInvoiceDocumentNumberDefinition>)response.Data.Data)
                        .Select(e => e.EntityToModel<TListDto, EInvoiceDocumentNumberDefinition>(new TListDto()))
                        .ToList(),
                    Total = response.Data.Total
                }
                : null
        };
        return result;
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // Filtering happens after GetAllAsync has loaded and converted every row.
        var getAllResponse = await GetAllAsync();
        return Map(getAllResponse,
            list => list.AsQueryable().Where(predicate).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // Same as the predicate GetListAsync, but the rows come from ReadAllAsync.
        var readAllResponse = await ReadAllAsync();
        return Map(readAllResponse,
            list => list.AsQueryable().Where(predicate).ToList());
    }

    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return repository.AnyAsync();
    }

    public Task<ServiceResponse<int>> CountAsync()
    {
        return repository.CountAsync();
    }

    public Task<ServiceResponse<bool>> AnyAsync(string filter)
    {
        // The explicit cast throws InvalidCastException if the repository does not implement
        // IListBaseRepository.
        return ((IListBaseRepository)repository).AnyAsync(filter);
    }

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
    {
        return ((IListBaseRepository)repository).AnyAsync(filterDescriptors);
    }

    /// <summary>
    /// Converts one entity to TListDto, keeping Data null when the repository found nothing.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<EInvoiceDocumentNumberDefinition> response)
    {
        return new ServiceResponse<TListDto>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is not null
                ? response.Data.EntityToModel<TListDto, EInvoiceDocumentNumberDefinition>(new TListDto())
                : null
        };
    }

    /// <summary>
    /// When the source Data is null, map is not called and Data takes the default for TResult, for
    /// example false for bool or null for a list.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(
        ServiceResponse<TSource> response,
        Func<TSource, TResult> map)
    {
        return new ServiceResponse<TResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is not null
                ? map(response.Data)
                : default
        };
    }

    /// <summary>
    /// The given dto becomes Data only when the source response has non-null Data, whatever
    /// IsSuccess says; otherwise Data is the default for TResult.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(
        ServiceResponse<TSource> response,
        TResult dto)
    {
        return new ServiceResponse<TResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is not null
                ? dto
                : default
        };
    }
}
