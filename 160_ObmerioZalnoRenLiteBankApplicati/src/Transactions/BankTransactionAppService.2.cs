/*
 * Serves bank transactions to callers as DTOs by translating between the caller's DTO types and
 * BankTransactionEntity around each repository call. Writes convert DTOs with ModelToEntity, call
 * the repository, then convert the returned entities back with EntityToModel; reads convert only
 * on the way out. Each result is rebuilt as a ServiceResponse of the DTO type by the Map helpers,
 * which copy the success flag, messages, details and exception and convert Data only when it is
 * not null. Queries that take a DTO expression load all rows first and filter them in memory.
 */
using System.Linq.Expressions;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transactions;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Transactions;

/// <summary>
/// The three type parameters are the DTO shapes used for create, update and list results. Each
/// needs a parameterless constructor because every mapping starts from a fresh instance made with
/// new().
/// </summary>
public class BankTransactionAppService<TCreateDto, TUpdateDto, TListDto> : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    private readonly IBankTransactionRepository bankTransactionRepository;

    public BankTransactionAppService(IBankTransactionRepository bankTransactionRepository)
    {
        this.bankTransactionRepository = bankTransactionRepository;
    }

    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        ServiceResponse<BankTransactionEntity> response = await bankTransactionRepository.GetByIdAsync(id);
        return Map(response);
    }

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        ServiceResponse<BankTransactionEntity> response = await bankTransactionRepository.ReadByIdAsync(id);
        return Map(response);
    }

    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        ServiceResponse<BankTransactionEntity> response = await bankTransactionRepository.AddAsync(dto.ModelToEntity(new BankTransactionEntity()), autoSave);
        TCreateDto result = response.Data!.EntityToModel(new TCreateDto());

        // The converted DTO becomes Data only if the repository response carried data; otherwise
        // Data stays default.
        return Map(response, result);
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        ServiceResponse<List<BankTransactionEntity>> response = await bankTransactionRepository.AddManyAsync(dtos.Select(d => d.ModelToEntity(new BankTransactionEntity())), autoSave);
        IEnumerable<TCreateDto> result = response.Data!.Select(e => e.EntityToModel(new TCreateDto()));

        return Map(response, result.ToList());
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // The stored entity is loaded first so that the DTO's values are applied to it rather than
        // to a blank entity. A failed or empty lookup returns early with the lookup's messages,
        // and Data is the passed dto only when the lookup had data.
        ServiceResponse<BankTransactionEntity> existingResponse = await bankTransactionRepository.GetByIdAsync(id);
        if (!existingResponse.IsSuccess || existingResponse.Data == null)
        {
            return Map(existingResponse, dto);
        }

        // The return value is ignored, so the update depends on the mapping filling the entity
        // that was passed in.
        dto.ModelToEntity(existingResponse.Data);

        ServiceResponse<BankTransactionEntity> response = await bankTransactionRepository.UpdateAsync(id, existingResponse.Data, autoSave);
        TUpdateDto result = response.Data!.EntityToModel(new TUpdateDto());

        return Map(response, result);
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Unlike UpdateAsync, nothing is loaded here: each DTO is mapped onto a new entity and
        // handed to the repository as is.
        ServiceResponse<List<BankTransactionEntity>> response = await bankTransactionRepository.UpdateManyAsync(dtos.Select(d => d.ModelToEntity(new BankTransactionEntity())), autoSave);
        IEnumerable<TUpdateDto> result = response.Data!.Select(e => e.EntityToModel(new TUpdateDto()));

        return Map(response, result.ToList());
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
        => bankTransactionRepository.DeleteAsync(id, autoSave);

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
        => bankTransactionRepository.DeleteManyAsync(ids, autoSave);

    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // The whole table is fetched and mapped before the predicate runs. For example, 1,000
        // stored rows are all converted even if only one matches.
        ServiceResponse<List<TListDto>> items = await GetAllAsync();
        // The expression is compiled on every call so it can run against the in-memory list.
        return Map(items, result => result.Any(predicate.Compile()));
    }

    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        ServiceResponse<List<TListDto>> items = await GetAllAsync();
        // AsQueryable over the list lets the expression be passed as it is, and it is then
        // evaluated by LINQ to Objects.
        return Map(items, result => result.AsQueryable().FirstOrDefault(predicate));
    }

    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        ServiceResponse<List<BankTransactionEntity>> response = await bankTransactionRepository.GetAllAsync();
        // The lambda runs only when Data is not null, so an empty list maps to an empty list and
        // null stays null.
        return Map(response, items => items.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        ServiceResponse<List<BankTransactionEntity>> response = await bankTransactionRepository.ReadAllAsync();
        return Map(response, items => items.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);

        ServiceResponse<DataSourceResult> response = await bankTransactionRepository.GetListAsync(dataSourceRequest);
        return new ServiceResponse<DataSourceResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data == null
                ? null
                : new DataSourceResult
                {
                    Data = ((IEnumerable<BankTransactionEntity>)response.Data.Data).Select(e => e.EntityToModel(new TListDto())).ToList(),
                    Total = response.Data.Total
                }
        };
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        ServiceResponse<List<TListDto>> items = await GetAllAsync();
        return Map(items, result => result.AsQueryable().Where(predicate).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // Same filtering as the predicate overload of GetListAsync, but it starts from
        // ReadAllAsync instead of GetAllAsync.
        ServiceResponse<List<TListDto>> items = await ReadAllAsync();
        return Map(items, result => result.AsQueryable().Where(predicate).ToList());
    }

    /// <summary>
    /// These overloads return bool or int results, which need no DTO mapping, so they pass straight
    /// through to the repository.
    /// </summary>
    public Task<ServiceResponse<bool>> AnyAsync()
        => bankTransactionRepository.AnyAsync();

    public Task<ServiceResponse<int>> CountAsync()
        => bankTransactionRepository.CountAsync();

    public Task<ServiceResponse<bool>> AnyAsync(String filter)
        => bankTransactionRepository.AnyAsync(filter);

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
        => bankTransactionRepository.AnyAsync(filterDescriptors);

    /// <summary>
    /// Converts a single entity response into a list DTO response, leaving Data at default when the
    /// entity is null.
    /// </summary>
    private ServiceResponse<TListDto> Map(ServiceResponse<BankTransactionEntity> response)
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
    /// Copies the status fields and applies map only to non-null Data, so callers' lambdas never
    /// see null.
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
            Data = response.Data == null ? default : map(response.Data)
        };
    }

    /// <summary>
    /// The source Data is discarded; it only decides whether the given dto is returned. For
    /// example, a response holding an entity yields dto, while a response with null Data yields
    /// default.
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
