/*
 * Adapts the stock transaction repository to calls that take and return DTOs, generic over the
 * create, update and list DTO types. Each method turns DTOs into StockTransactionEntity instances
 * with ModelToEntity, calls the repository, and turns the results back with EntityToModel. One of
 * the three Map helpers then copies the repository response's success flag, messages, details and
 * exception into a response typed for the DTO. Overloads that take a DTO predicate cannot run at
 * the repository, so they load every record as list DTOs and filter in memory. Delete, count and
 * the filter-string or descriptor overloads pass straight through to the repository.
 */
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.StockTransactions;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Repositories;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Telerik.DataSource;
using System.Linq.Expressions;


namespace Obmerio.ZalnoRen.Lite.Stock.Application.StockTransactions;

public class StockTransactionAppService<TCreateDto,TUpdateDto,TListDto> : IAppService<TCreateDto,TUpdateDto,TListDto,Guid>
     where TCreateDto : ValidatableDto<Guid>, new()
     where TUpdateDto : ValidatableDto<Guid>, new()
     where TListDto : ValidatableDto<Guid>, new()
{


    /// <summary>
    /// Sole dependency and only state; every method reads or writes through it.
    /// </summary>
    private readonly IStockTransactionRepository _stockTransactionRepository;

    public StockTransactionAppService(IStockTransactionRepository stockTransactionRepository) 
    {
        _stockTransactionRepository = stockTransactionRepository;
    }

    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        var response = await _stockTransactionRepository.GetByIdAsync(id);
        return Map(response);
    }

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        var response = await _stockTransactionRepository.ReadByIdAsync(id);
        return Map(response);
    }


    /// <summary>
    /// The DTO becomes a fresh entity, is saved, and the saved entity is mapped into a new create
    /// DTO, so values the repository sets come back to the caller.
    /// </summary>
    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        var stockTransaction = dto.ModelToEntity<TCreateDto, StockTransactionEntity>(new StockTransactionEntity());

        var response = await _stockTransactionRepository.AddAsync(stockTransaction, autoSave);
        var model = response.Data.EntityToModel(new TCreateDto());

        return Map(response, model);
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        // Select is deferred, so each DTO is converted only when the repository enumerates the
        // sequence.
        var stockTransactions = dtos.Select(d => d.ModelToEntity<TCreateDto, StockTransactionEntity>(new StockTransactionEntity()));

        var response = await _stockTransactionRepository.AddManyAsync(stockTransactions, autoSave);
        var models = response.Data.Select(e => e.EntityToModel(new TCreateDto())).ToList();

        return Map(response, models);
    }

    /// <summary>
    /// Loads the stored entity first and copies the DTO onto that instance rather than onto a new
    /// one. The repository then updates the loaded object under the given id.
    /// </summary>
    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        var stockTransactionResponse = await _stockTransactionRepository.GetByIdAsync(id);
        // A failed lookup or a missing record stops before any mapping or save. Map(response, dto)
        // then returns the lookup's status and messages. It carries the caller's DTO as data only
        // if the lookup had data despite failing; otherwise data is null.
        if (!stockTransactionResponse.IsSuccess || stockTransactionResponse.Data == null)
        {
            return Map(stockTransactionResponse, dto);
        }

        dto.ModelToEntity(stockTransactionResponse.Data);

        var response = await _stockTransactionRepository.UpdateAsync(id, stockTransactionResponse.Data, autoSave);
        var model = response.Data.EntityToModel(new TUpdateDto());

        return Map(response, model);
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        // No separate id is passed here, so each new entity carries only the identity that
        // ModelToEntity copies from its DTO.
        var stockTransactions = dtos.Select(d => d.ModelToEntity<TUpdateDto, StockTransactionEntity>(new StockTransactionEntity()));

        var response = await _stockTransactionRepository.UpdateManyAsync(stockTransactions, autoSave);
        var models = response.Data.Select(e => e.EntityToModel(new TUpdateDto())).ToList();

        return Map(response, models);
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true) => _stockTransactionRepository.DeleteAsync(id, autoSave);
    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true) => _stockTransactionRepository.DeleteManyAsync(ids, autoSave);

    /// <summary>
    /// Loads all records as list DTOs and compiles the predicate to test them in memory. If the
    /// load yields no data, the result's data is false while its status and messages still reflect
    /// the failed load.
    /// </summary>
    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        var allResponse = await GetAllAsync();
        return Map(allResponse, stockTransactions => stockTransactions.Any(predicate.Compile()));
    }

    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        var allResponse = await GetAllAsync();
        // AsQueryable over the in-memory list runs the expression with LINQ to Objects. With no
        // match the data is null.
        return Map(allResponse, stockTransactions => stockTransactions.AsQueryable().FirstOrDefault(predicate));
    }
    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        var response = await _stockTransactionRepository.GetAllAsync();
        return Map(response, stockTransactions => stockTransactions.Select(e => e.EntityToModel(new TListDto()))
                                      .ToList());

    }

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        var response = await _stockTransactionRepository.ReadAllAsync();
        return Map(response, stockTransactions => stockTransactions.Select(e => e.EntityToModel(new TListDto()))
                                      .ToList());
    }

    /// <summary>
    /// Keeps the repository's Total, so paging still sees the full count. For example, a 20-row
    /// page out of 250 matches reports Total 250. The page's rows must be StockTransactionEntity
    /// instances, or the cast throws InvalidCastException.
    /// </summary>
    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);

        var response = await _stockTransactionRepository.GetListAsync(dataSourceRequest);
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
                    Data = ((IEnumerable<StockTransactionEntity>)response.Data.Data).Select(e => e.EntityToModel(new TListDto()))
                                         .ToList(),
                    Total = response.Data.Total
                }
                : null
        };
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // Filtering happens after GetAllAsync has loaded and mapped every record, so the cost
        // grows with the table, not with the match count.
        var allResponse = await GetAllAsync();
        return Map(allResponse, stockTransactions => stockTransactions.AsQueryable()
                    .Where(predicate)
                    .ToList());

    }

    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);


        // Same in-memory filtering as the predicate GetListAsync, but over ReadAllAsync.
        var allResponse = await ReadAllAsync();
        return Map(allResponse, stockTransactions => stockTransactions.AsQueryable()
                    .Where(predicate)
                    .ToList());
    }

    /// <summary>
    /// These overloads run entirely at the repository and return its response unchanged, unlike the
    /// predicate overloads above.
    /// </summary>
    public Task<ServiceResponse<bool>> AnyAsync() => _stockTransactionRepository.AnyAsync();
    public Task<ServiceResponse<int>> CountAsync() => _stockTransactionRepository.CountAsync();
    public Task<ServiceResponse<bool>> AnyAsync(string filter) => _stockTransactionRepository.AnyAsync(filter);
    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors) => _stockTransactionRepository.AnyAsync(filterDescriptors);

    /// <summary>
    /// Converts a single-entity response into a list-DTO response. Data stays null when the
    /// repository returned none, such as for an unknown id.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<StockTransactionEntity> response)
    {
        return new ServiceResponse<TListDto>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is not null ? response.Data.EntityToModel(new TListDto()) : default
        };
    }

    /// <summary>
    /// The general converter. The map function runs only on non-null data, so callers' lambdas
    /// never see null. When data is null the result holds the default value, for example false for
    /// bool.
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
            Data = response.Data is not null ? map(response.Data) : default
        };
    }

    /// <summary>
    /// Reuses an already built DTO instead of a mapping function. The DTO is attached only when the
    /// source response had data, otherwise the result's data is null.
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
            Data = response.Data is not null ? dto : default
        };
    }
}
