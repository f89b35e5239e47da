/*
 * Wraps a stock transaction detail repository behind DTO-typed service calls, turning DTOs into
 * StockTransactionDetailEntity objects with ModelToEntity and back with EntityToModel. Every
 * repository ServiceResponse is re-wrapped by one of three private Map overloads, which copy the
 * status, message, message key, details and exception unchanged and convert only the data.
 * Expression-based queries first load every record through GetAllAsync or ReadAllAsync, map the
 * records to TListDto and filter them in memory. Delete, count and the string or filter-descriptor
 * overloads pass straight through to the repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.StockTransactionDetails;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Stock.Application.StockTransactionDetails;

/// <summary>
/// Each DTO type needs a parameterless constructor because every conversion builds a fresh instance
/// and fills it with EntityToModel.
/// </summary>
public class StockTransactionDetailAppService<TCreateDto, TUpdateDto, TListDto> : IAppService<
    TCreateDto,
    TUpdateDto,
    TListDto,
    Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    /// <summary>
    /// This is the only dependency, and every public method ends up calling it, either directly or
    /// through GetAllAsync or ReadAllAsync.
    /// </summary>
    private readonly IStockTransactionDetailRepository _stockTransactionDetailRepository;

    public StockTransactionDetailAppService(IStockTransactionDetailRepository stockTransactionDetailRepository)
    {
        _stockTransactionDetailRepository = stockTransactionDetailRepository;
    }

    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        var result = await _stockTransactionDetailRepository.GetByIdAsync(id);
        // When the repository returns no entity, the wrapped response has a default Data but still
        // keeps the repository's status and message.
        return Map(result);
    }

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        var result = await _stockTransactionDetailRepository.ReadByIdAsync(id);
        return Map(result);
    }

    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        var stockTransactionDetailEntity = dto.ModelToEntity(new StockTransactionDetailEntity());
        var result = await _stockTransactionDetailRepository.AddAsync(stockTransactionDetailEntity, autoSave);
        // The DTO is rebuilt from the entity the repository returned, not the one passed in, so
        // the caller sees the values as stored.
        var resultDto = result.Data!.EntityToModel(new TCreateDto());
        return Map(result, resultDto);
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos,
        bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        // Select is lazy, so each DTO is mapped onto a new entity only when the repository
        // enumerates this sequence.
        var stockTransactionDetailEntity = dtos.Select(d => d.ModelToEntity(new StockTransactionDetailEntity()));
        var result = await _stockTransactionDetailRepository.AddManyAsync(stockTransactionDetailEntity, autoSave);
        var resultDtos = result.Data.Select(e => e.EntityToModel(new TCreateDto())).ToList();
        return Map(result, resultDtos);
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        // The stored entity is loaded first so the DTO's values are applied over it rather than
        // over a blank entity.
        var entityResult = await _stockTransactionDetailRepository.GetByIdAsync(id);
        if (!entityResult.IsSuccess || entityResult.Data is null)
        {
            // The lookup's status is passed back unchanged; its Data is the incoming dto only if
            // the lookup returned an entity, and default otherwise.
            return Map(entityResult, dto);
        }

        // The return value is discarded, so this step relies on ModelToEntity writing into the
        // entity it is given.
        dto.ModelToEntity(entityResult.Data);
        var updateResult = await _stockTransactionDetailRepository.UpdateAsync(id, entityResult.Data, autoSave);
        var resultDto = updateResult.Data!.EntityToModel(new TUpdateDto());
        return Map(updateResult, resultDto);
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos,
        bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        // Unlike UpdateAsync, no stored entities are loaded here, and each DTO is mapped onto a
        // newly constructed entity.
        var stockTransactionDetailEntity = dtos.Select(d => d.ModelToEntity(new StockTransactionDetailEntity()));
        var result = await _stockTransactionDetailRepository.UpdateManyAsync(stockTransactionDetailEntity, autoSave);
        var resultDtos = result.Data.Select(e => e.EntityToModel(new TUpdateDto())).ToList();
        return Map(result, resultDtos);
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        return _stockTransactionDetailRepository.DeleteAsync(id, autoSave);
    }

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return _stockTransactionDetailRepository.DeleteManyAsync(ids, autoSave);
    }

    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        var result = await GetAllAsync();
        // The whole table is loaded and the predicate is compiled and run against the mapped DTOs;
        // if GetAllAsync yields no data, Map returns default(bool), which is false.
        return Map(result, stockTransactionDetails => stockTransactionDetails.Any(predicate.Compile()));
    }

    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        var result = await GetAllAsync();
        // AsQueryable over an in-memory List runs the expression locally, so nothing is translated
        // to the data store.
        return Map(result, stockTransactionDetails => stockTransactionDetails.AsQueryable().FirstOrDefault(predicate));
    }

    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        var result = await _stockTransactionDetailRepository.GetAllAsync();
        return Map(result,
            stockTransactionDetails => stockTransactionDetails.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        var result = await _stockTransactionDetailRepository.ReadAllAsync();
        return Map(result,
            stockTransactionDetails => stockTransactionDetails.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);
        // Paging, sorting and filtering described by the request are left to the repository; this
        // method only converts the page it gets back.
        var result = await _stockTransactionDetailRepository.GetListAsync(dataSourceRequest);

        var returnResult = new ServiceResponse<DataSourceResult>
        {
            IsSuccess = result.IsSuccess,
            Message = result.Message,
            MessageKey = result.MessageKey,
            Details = result.Details,
            Exception = result.Exception,
            Data = result.Data == null ? null : new DataSourceResult
            {
                Data = ((IEnumerable<StockTransactionDetailEntity>)result.Data.Data)
                    .Select(e => e.EntityToModel(new TListDto())).ToList(),
                Total = result.Data.Total
            }
        };
        return returnResult;
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        var result = await GetAllAsync();
        return Map(result, stockTransactionDetails => stockTransactionDetails.AsQueryable().Where(predicate).ToList());
    }

    /// <summary>
    /// Mirrors the predicate overload of GetListAsync but takes its records from ReadAllAsync
    /// instead of GetAllAsync.
    /// </summary>
    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        var result = await ReadAllAsync();
        return Map(result, stockTransactionDetails => stockTransactionDetails.AsQueryable().Where(predicate).ToList());
    }

    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return _stockTransactionDetailRepository.AnyAsync();
    }

    public Task<ServiceResponse<int>> CountAsync()
    {
        return _stockTransactionDetailRepository.CountAsync();
    }

    #region IBase Methods

    /// <summary>
    /// The filter string is handed to the repository as is, with no DTO mapping.
    /// </summary>
    public Task<ServiceResponse<bool>> AnyAsync(string filter)
    {
        return _stockTransactionDetailRepository.AnyAsync(filter);
    }

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
    {
        return _stockTransactionDetailRepository.AnyAsync(filterDescriptors);
    }

    #endregion

    /// <summary>
    /// Single-entity form used by GetByIdAsync and ReadByIdAsync: a null entity gives a null
    /// TListDto, otherwise a new TListDto filled from it.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<StockTransactionDetailEntity> response)
    {
        return new ServiceResponse<TListDto>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data == null ? default : response.Data.EntityToModel(new TListDto())
        };
    }

    /// <summary>
    /// The map delegate runs only when Data is non-null, so a response with no data yields
    /// default(TResult), for example null for a list or false for a bool.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response,
        Func<TSource, TResult> map)
    {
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
    /// The ready-made dto is attached only when the source response carries data, so a response
    /// with no data never returns the dto.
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
            Data = response.Data == null ? default : dto
        };
    }
}
