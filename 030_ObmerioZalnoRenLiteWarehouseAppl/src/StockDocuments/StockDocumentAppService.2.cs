/*
 * Adapts a stock document repository to a generic application-service contract whose create,
 * update and list shapes are supplied as type arguments. Each method calls the repository, then
 * one of the private Map overloads copies IsSuccess, Message, MessageKey, Details and Exception
 * onto a new response and converts the payload between StockDocumentEntity and the DTO type.
 * Predicate queries over list DTOs first load every document through GetAllAsync or ReadAllAsync
 * and then filter in memory. Delete, count and the non-predicate Any overloads return the
 * repository's response unchanged.
 */
using System.Linq.Expressions;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.StockDocuments;
using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Repositories;
using Telerik.DataSource;


namespace Obmerio.ZalnoRen.Lite.Warehouse.Application.StockDocuments;

/// <summary>
/// The new() constraints let the service create empty DTO instances to serve as mapping targets,
/// and the Guid argument matches the key type of the DTO base class.
/// </summary>
public class StockDocumentAppService<TCreateDto, TUpdateDto, TListDto> : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    /// <summary>
    /// The only dependency; every read and write in this class goes through it.
    /// </summary>
    private readonly IStockDocumentRepository _stockDocumentRepository;

    public StockDocumentAppService(IStockDocumentRepository stockDocumentRepository)
    {
        _stockDocumentRepository = stockDocumentRepository;
    }

    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        // Converts through Map(response), which uses EntityToModel rather than MapListDocument, so
        // the hand-written copy of detail rows is not used for single-item reads.
        var response = await _stockDocumentRepository.GetByIdAsync(id);
        return Map(response);
    }

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        var response = await _stockDocumentRepository.ReadByIdAsync(id);
        return Map(response);
    }

    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // The DTO is copied onto a fresh entity before saving, and the entity returned by the
        // repository is mapped into a new create DTO, so values the repository sets on it appear
        // in the result.
        var response = await _stockDocumentRepository.AddAsync(dto.ModelToEntity<TCreateDto, StockDocumentEntity>(new StockDocumentEntity()), autoSave);
        var model = response.Data.EntityToModel(new TCreateDto());
        // With a dto argument, Map only checks response.Data for null; the payload is the model
        // built on the previous line.
        return Map(response, model);
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Select is lazy, so each DTO is converted to an entity only as the repository enumerates
        // the sequence.
        var response = await _stockDocumentRepository.AddManyAsync(dtos.Select(d => d.ModelToEntity<TCreateDto, StockDocumentEntity>(new StockDocumentEntity())), autoSave);
        var models = response.Data.Select(e => e.EntityToModel<TCreateDto, StockDocumentEntity>(new TCreateDto())).ToList();
        return Map(response, models);
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // Loading the stored entity first means the DTO is copied onto it, so entity members that
        // ModelToEntity does not overwrite keep their stored values.
        var byIdResp = await _stockDocumentRepository.GetByIdAsync(id);
        // A failed or empty lookup ends here with the lookup's status and messages; Data is null
        // when nothing was found, and the caller's own dto when the lookup failed but still
        // carried an entity.
        if (!byIdResp.IsSuccess || byIdResp.Data is null)
            return Map(byIdResp, dto);

        dto.ModelToEntity(byIdResp.Data);
        var response = await _stockDocumentRepository.UpdateAsync(id, byIdResp.Data, autoSave);
        var model = response.Data.EntityToModel(new TUpdateDto());
        return Map(response, model);
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Unlike UpdateAsync, each DTO is copied onto a new, empty entity rather than a loaded
        // one, so nothing from the stored row is merged in before the repository update.
        var response = await _stockDocumentRepository.UpdateManyAsync(dtos.Select(d => d.ModelToEntity<TUpdateDto, StockDocumentEntity>(new StockDocumentEntity())), autoSave);
        var models = response.Data.Select(e => e.EntityToModel<TUpdateDto, StockDocumentEntity>(new TUpdateDto())).ToList();
        return Map(response, models);
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        return _stockDocumentRepository.DeleteAsync(id, autoSave);
    }

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return _stockDocumentRepository.DeleteManyAsync(ids, autoSave);
    }

    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        var response = await GetAllAsync();
        // The predicate is compiled on every call and run against the full list; if GetAllAsync
        // returns no list, Data falls to default, which is false.
        return Map(response, documents => documents.Any(predicate.Compile()));
    }

    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        var response = await GetAllAsync();
        // When no document matches, FirstOrDefault gives null, so Data is null even if IsSuccess
        // is true.
        return Map(response, documents => documents.AsQueryable().FirstOrDefault(predicate));
    }

    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        var response = await _stockDocumentRepository.GetAllAsync();
        // Each entity goes through MapListDocument; the predicate overloads depend on this list,
        // so they see the same DTO shape.
        return Map(response, documents => documents.Select(MapListDocument).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        var response = await _stockDocumentRepository.ReadAllAsync();
        return Map(response, documents => documents.Select(MapListDocument).ToList());
    }

    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);

        // A null page leaves Data null; otherwise the page items are cast to StockDocumentEntity
        // and mapped, and Total is copied as the repository reported it rather than recomputed
        // from the mapped list.
        var response = await _stockDocumentRepository.GetListAsync(dataSourceRequest);
        return new ServiceResponse<DataSourceResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null ? null : new DataSourceResult
            {
                Data = ((IEnumerable<StockDocumentEntity>)response.Data.Data).Select(MapListDocument).ToList(),
                Total = response.Data.Total
            }
        };
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        var response = await GetAllAsync();
        // Where runs over an in-memory queryable, so the expression is evaluated item by item only
        // after every document has been loaded.
        return Map(response, documents => documents.AsQueryable().Where(predicate).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        var response = await ReadAllAsync();
        return Map(response, documents => documents.AsQueryable().Where(predicate).ToList());
    }

    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return _stockDocumentRepository.AnyAsync();
    }

    public Task<ServiceResponse<int>> CountAsync()
    {
        return _stockDocumentRepository.CountAsync();
    }

    public Task<ServiceResponse<bool>> AnyAsync(string filter)
    {
        return _stockDocumentRepository.AnyAsync(filter);
    }

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
    {
        return _stockDocumentRepository.AnyAsync(filterDescriptors);
    }

    /// <summary>
    /// The hand-written copy is used only when TListDto is StockDocumentDto or a type derived from
    /// it; any other list type goes through the generic EntityToModel.
    /// </summary>
    private static TListDto MapListDocument(StockDocumentEntity source)
    {
        var target = new TListDto();
        if (target is not StockDocumentDto document)
            return source.EntityToModel(target);

        document.Id = source.Id;
        document.DocumentType = source.DocumentType;
        document.DocumentNumber = source.DocumentNumber;
        document.DocumentDate = source.DocumentDate;
        document.WarehouseId = source.WarehouseId;
        document.TargetWarehouseId = source.TargetWarehouseId;
        document.UserName = source.UserName;
        document.DocumentStatu = source.DocumentStatu;
        document.Remark = source.Remark;
        document.CreatedDate = source.CreatedDate;
        document.UpdatedDate = source.UpdatedDate;
        // A null detail collection becomes an empty ObservableCollection, so callers never get a
        // null list; an entity with three detail rows yields three detail DTOs carrying the same
        // ids, quantities, unit price and remark.
        document.StockDocumentDetails = new System.Collections.ObjectModel.ObservableCollection<StockDocumentDetailDto>((source.StockDocumentDetails ?? new List<StockDocumentDetailEntity>()).Select(detail => new StockDocumentDetailDto
        {
            Id = detail.Id,
            StockDocumentId = detail.StockDocumentId,
            ProductId = detail.ProductId,
            Quantity = detail.Quantity,
            CountedQuantity = detail.CountedQuantity,
            SystemQuantity = detail.SystemQuantity,
            UnitPrice = detail.UnitPrice,
            Remark = detail.Remark,
        }));

        // The cast goes through object because StockDocumentDto cannot be converted straight to
        // the type parameter; target and document are the same instance.
        return (TListDto)(object)document;
    }

    private static ServiceResponse<TListDto> Map(ServiceResponse<StockDocumentEntity> response)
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
    /// The payload is converted only when it is non-null; otherwise Data is default(TResult), such
    /// as false for bool or null for a list.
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
            Data = response.Data is null ? default : map(response.Data)
        };
    }

    /// <summary>
    /// Whenever response.Data is non-null the given dto becomes the payload as it is, and the
    /// source payload itself is discarded.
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
            Data = response.Data is null ? default : dto
        };
    }
}
