/*
 * Invoice application service that converts between invoice entities from the repository and DTO
 * types chosen by the caller through three type parameters. Reads and writes go to the repository,
 * and the result's IsSuccess, Message, MessageKey, Details and Exception are copied into a new
 * ServiceResponse for the DTO type by one of the Map overloads. Write methods fill entities from
 * DTOs with ModelToEntity and map the saved entity back into a fresh DTO with EntityToModel.
 * Queries that take a DTO expression load every invoice first and filter the mapped list in
 * memory. Delete, count and filter-based existence checks return the repository response
 * unchanged.
 */
using System.Linq.Expressions;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using Obmerio.ZalnoRen.Lite.Invoice.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Invoice.Domain.ReportModels;
using EntityInvoice = Obmerio.ZalnoRen.Lite.Invoice.Domain.ReportModels.Invoice;

namespace Obmerio.ZalnoRen.Lite.Invoice.Application.Invoices;

/// <summary>
/// The new() constraints let the service create an empty DTO as the target of each EntityToModel
/// call.
/// </summary>
public class InvoiceAppService<TCreateDto, TUpdateDto, TListDto> : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    /// <summary>
    /// The only dependency; every method delegates its storage work to it.
    /// </summary>
    private readonly IInvoiceRepository _invoiceRepository;

    public InvoiceAppService(IInvoiceRepository invoiceRepository)
    {
        _invoiceRepository = invoiceRepository;
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        // A failed lookup or a null entity gives a response with the same status and a null Data,
        // through the single-entity Map.
        var entityResponse = await _invoiceRepository.GetByIdAsync(id);

        return Map(entityResponse);
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        // Same mapping as GetByIdAsync, but the entity comes from the repository's ReadByIdAsync.
        var entityResponse = await _invoiceRepository.ReadByIdAsync(id);

        return Map(entityResponse);
    }

    /// <inheritdoc />
    public virtual async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // A new empty entity receives the DTO's values, so anything ModelToEntity does not set
        // keeps the entity's defaults.
        var entity = dto.ModelToEntity(new EntityInvoice());
        var entityResponse = await _invoiceRepository.AddAsync(entity, autoSave);

        // The returned DTO is a new instance built from what the repository returned, not the
        // caller's dto.
        var mappedDto = entityResponse.Data.EntityToModel(new TCreateDto());

        return Map(entityResponse, mappedDto);
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Select is deferred, so the DTO-to-entity conversion runs only when the repository
        // enumerates the sequence.
        var entities = dtos.Select(d => d.ModelToEntity(new EntityInvoice()));
        var entityResponse = await _invoiceRepository.AddManyAsync(entities, autoSave);

        // ToList below materializes this projection before it is wrapped in the response.
        var mappedDtos = entityResponse.Data.Select(e => e.EntityToModel(new TCreateDto()));

        return Map(entityResponse, mappedDtos.ToList());
    }

    /// <inheritdoc />
    public virtual async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // The stored entity is loaded first so that fields the DTO does not carry are kept on
        // update.
        var existingEntityResponse = await _invoiceRepository.GetByIdAsync(id);
        // If the lookup fails or finds nothing, no update is attempted.
        if (!existingEntityResponse.IsSuccess || existingEntityResponse.Data == null)
        {
            // Map returns the caller's dto only when the lookup's Data is non-null, so for a
            // missing invoice the response carries the lookup status and a null Data.
            return Map(existingEntityResponse, dto);
        }

        // ModelToEntity writes onto the loaded entity in place, and that same instance is passed
        // to the repository.
        dto.ModelToEntity(existingEntityResponse.Data);
        var entityResponse =
            await _invoiceRepository.UpdateAsync(id, existingEntityResponse.Data, autoSave);

        var mappedDto = entityResponse.Data.EntityToModel(new TUpdateDto());

        return Map(entityResponse, mappedDto);
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos,
        bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Unlike UpdateAsync, no entity is loaded here: each DTO is copied into a new entity, so
        // values not set by ModelToEntity are the new entity's defaults.
        var entities = dtos.Select(d => d.ModelToEntity(new EntityInvoice()));
        var entityResponse = await _invoiceRepository.UpdateManyAsync(entities, autoSave);

        var mappedDtos = entityResponse.Data.Select(e => e.EntityToModel(new TUpdateDto()));

        return Map(entityResponse, mappedDtos.ToList());
    }

    /// <inheritdoc />
    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        // The result is passed through without any mapping.
        return _invoiceRepository.DeleteAsync(id, autoSave);
    }

    /// <inheritdoc />
    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return _invoiceRepository.DeleteManyAsync(ids, autoSave);
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        // All invoices are loaded and mapped, then the compiled predicate runs in memory; if the
        // load returns null Data, the result is default(bool), i.e. false.
        return Map(await GetAllAsync(), invoices => invoices.Any(predicate.Compile()));
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        // AsQueryable over the in-memory list evaluates the expression locally; when nothing
        // matches, Data is null.
        return Map(await GetAllAsync(), invoices => invoices.AsQueryable().FirstOrDefault(predicate));
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        // Each entity is mapped into its own new TListDto, keeping the repository's order.
        return Map(await _invoiceRepository.GetAllAsync(), invoices =>
            invoices.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        // Identical mapping to GetAllAsync, but fed by the repository's ReadAllAsync.
        return Map(await _invoiceRepository.ReadAllAsync(), invoices =>
            invoices.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<Telerik.DataSource.DataSourceResult>> GetListAsync(
        Telerik.DataSource.DataSourceRequest dataSourceRequest)
    {
        // Filtering, sorting and paging described by the request are passed to the repository.
        ArgumentNullException.ThrowIfNull(dataSourceRequest);

        // The inner Data items are cast to invoice entities below, so the repository must return
        // entities there or the cast throws.
        var entityServiceResponse = await _invoiceRepository.GetListAsync(dataSourceRequest);

        // Total is copied unchanged, so a page of 10 DTOs out of 250 matching invoices still
        // reports Total 250.
        return new ServiceResponse<Telerik.DataSource.DataSourceResult>
        {
            IsSuccess = entityServiceResponse.IsSuccess,
            Message = entityServiceResponse.Message,
            MessageKey = entityServiceResponse.MessageKey,
            Details = entityServiceResponse.Details,
            Exception = entityServiceResponse.Exception,
            Data = entityServiceResponse.Data == null
                ? null
                : new Telerik.DataSource.DataSourceResult
                {
                    Data = ((IEnumerable<EntityInvoice>)entityServiceResponse.Data.Data)
                        .Select(e => e.EntityToModel(new TListDto())).ToList(),
                    Total = entityServiceResponse.Data.Total
                }
        };
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // Filters the mapped DTO list in memory after loading everything through GetAllAsync.
        return Map(await GetAllAsync(), invoices => invoices.AsQueryable().Where(predicate).ToList());
    }

    /// <inheritdoc />
    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // Same as the predicate GetListAsync, but loads through ReadAllAsync.
        return Map(await ReadAllAsync(), invoices => invoices.AsQueryable().Where(predicate).ToList());
    }

    /// <inheritdoc />
    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return _invoiceRepository.AnyAsync();
    }

    /// <inheritdoc />
    public Task<ServiceResponse<int>> CountAsync()
    {
        return _invoiceRepository.CountAsync();
    }

    /// <inheritdoc />
    public Task<ServiceResponse<bool>> AnyAsync(string filter)
    {
        // The filter string is handled by the repository, not applied to DTOs.
        return _invoiceRepository.AnyAsync(filter);
    }

    /// <inheritdoc />
    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<Telerik.DataSource.IFilterDescriptor> filterDescriptors)
    {
        // The descriptors are handed to the repository unchanged.
        return _invoiceRepository.AnyAsync(filterDescriptors);
    }

    /// <summary>
    /// Maps a response with an entity into a response with <typeparamref name="TListDto" />.
    /// </summary>
    /// <param name="response">The source response.</param>
    /// <returns>Response with mapped DTO.</returns>
    private static ServiceResponse<TListDto> Map(ServiceResponse<EntityInvoice> response)
    {
        // EntityToModel runs only when Data is non-null, so a missing entity yields a null DTO
        // rather than an empty one.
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
    /// Maps response data from <typeparamref name="TSource" /> to <typeparamref name="TResult" />.
    /// </summary>
    /// <typeparam name="TSource">The source type.</typeparam>
    /// <typeparam name="TResult">The result type.</typeparam>
    /// <param name="response">The source response.</param>
    /// <param name="map">Delegate for mapping.</param>
    /// <returns>Response with mapped data.</returns>
    protected static ServiceResponse<TResult> Map<TSource, TResult>(
        ServiceResponse<TSource> response,
        Func<TSource, TResult> map)
    {
        // The delegate is skipped when Data is null, and Data becomes default(TResult): null for
        // reference types, false for bool.
        return new ServiceResponse<TResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data == null ? default : map(response.Data)
        };
    }

    /// <summary>
    /// Maps response data to <typeparamref name="TResult" />.
    /// </summary>
    /// <typeparam name="TSource">The source type.</typeparam>
    /// <typeparam name="TResult">The result type.</typeparam>
    /// <param name="response">The source response.</param>
    /// <param name="dto">The result.</param>
    /// <returns>Response with mapped data.</returns>
    private static ServiceResponse<TResult> Map<TSource, TResult>(
        ServiceResponse<TSource> response,
        TResult dto)
    {
        // The given DTO is kept only when the source response has data; it is returned as-is with
        // no further mapping.
        return new ServiceResponse<TResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data == null ? default : dto
        };
    }

}
