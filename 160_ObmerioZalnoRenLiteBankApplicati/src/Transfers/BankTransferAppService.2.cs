/*
 * Exposes bank transfers through a generic application service whose create, update and list DTO
 * types are chosen by the caller and keyed by Guid. Each call forwards to the injected repository,
 * turning DTOs into BankTransferEntity with ModelToEntity on the way in and entities back into
 * DTOs with EntityToModel on the way out. The private Map overloads copy the repository's success
 * flag, messages, details and exception unchanged and replace only Data, leaving it default when
 * the repository returned none. Queries that take an expression predicate load every transfer and
 * filter in memory, while the string and filter-descriptor AnyAsync overloads and the
 * DataSourceRequest list leave filtering to the repository.
 */
#region Usings

using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transfers;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Telerik.DataSource;
using System.Linq.Expressions;

#endregion


namespace Obmerio.ZalnoRen.Lite.Bank.Application.Transfers;



/// <summary>
/// All three DTO types need a parameterless constructor because every conversion starts from a
/// fresh instance made with new().
/// </summary>
public class BankTransferAppService<TCreateDto, TUpdateDto, TListDto>
    :
    IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where
    TCreateDto : ValidatableDto<Guid>, new()
    where
    TUpdateDto : ValidatableDto<Guid>, new()
    where
    TListDto : ValidatableDto<Guid>, new()
{
    private IBankTransferRepository _bankTransferRepository;

    public BankTransferAppService(IBankTransferRepository bankTransferRepository)
    {
        _bankTransferRepository = bankTransferRepository;
    }

    /// <summary>
    /// Both lookups use the single-argument Map, so a missing transfer yields a response carrying
    /// the repository's status with Data left null.
    /// </summary>
    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        ServiceResponse<BankTransferEntity> response = await _bankTransferRepository.GetByIdAsync(id);
        return Map(response);
    }

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        ServiceResponse<BankTransferEntity> response = await _bankTransferRepository.ReadByIdAsync(id);
        return Map(response);
    }

    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        ServiceResponse<BankTransferEntity> response = await _bankTransferRepository.AddAsync(dto.ModelToEntity(new BankTransferEntity()), autoSave);
        // The entity returned by the repository, not the caller's dto, is converted back, so the
        // result reflects what the repository handed back.
        TCreateDto item = response.Data.EntityToModel(new TCreateDto());
        return Map(response, item);
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        ServiceResponse<List<BankTransferEntity>> response = await _bankTransferRepository.AddManyAsync(
            dtos.Select(d => d.ModelToEntity(new BankTransferEntity())),
            autoSave);
        IEnumerable<TCreateDto> list = response.Data.Select(e => e.EntityToModel(new TCreateDto()));
        return Map(response, list.ToList());
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        // The existing entity is fetched first and the dto is written onto it, so the entity
        // passed to UpdateAsync starts from the fetched state rather than a blank one.
        ServiceResponse<BankTransferEntity> fetched = await _bankTransferRepository.GetByIdAsync(id);
        if (!fetched.IsSuccess || fetched.Data == null)
        {
            // With Data null, Map yields a null result carrying the fetch's failure details; if
            // the fetch failed but still returned data, the caller's own dto comes back with
            // IsSuccess false.
            return Map(fetched, dto);
        }
        dto.ModelToEntity(fetched.Data);
        ServiceResponse<BankTransferEntity> response = await _bankTransferRepository.UpdateAsync(id, fetched.Data, autoSave);
        TUpdateDto item = response.Data.EntityToModel(new TUpdateDto());
        return Map(response, item);
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        // Unlike UpdateAsync, nothing is fetched here: each dto is mapped onto a new entity before
        // the batch update.
        ServiceResponse<List<BankTransferEntity>> response = await _bankTransferRepository.UpdateManyAsync(
            dtos.Select(d => d.ModelToEntity(new BankTransferEntity())),
            autoSave);
        IEnumerable<TUpdateDto> list = response.Data.Select(e => e.EntityToModel(new TUpdateDto()));
        return Map(response, list.ToList());
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        return _bankTransferRepository.DeleteAsync(id, autoSave);
    }

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return _bankTransferRepository.DeleteManyAsync(ids, autoSave);
    }

    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        // Every transfer is loaded and converted before the compiled predicate runs in memory; if
        // the load returns no data, Data becomes default(bool), which is false, alongside the
        // load's status.
        ServiceResponse<List<TListDto>> transfers = await GetAllAsync();
        return Map(transfers, t => t.Any(predicate.Compile()));
    }

    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        ServiceResponse<List<TListDto>> transfers = await GetAllAsync();
        // AsQueryable over a List runs the expression in memory rather than translating it for a
        // data store.
        return Map(transfers, t => t.AsQueryable().FirstOrDefault(predicate));
    }

    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        ServiceResponse<List<BankTransferEntity>> response = await _bankTransferRepository.GetAllAsync();
        return Map(response, transfers => transfers.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        ServiceResponse<List<BankTransferEntity>> response = await _bankTransferRepository.ReadAllAsync();
        return Map(response, transfers => transfers.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);
        ServiceResponse<DataSourceResult> response = await _bankTransferRepository.GetListAsync(dataSourceRequest);
        // Only Data and Total are rebuilt from the repository result, so the paging count stays
        // that of the entity query while the rows become TListDto.
        return new()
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
                    Data = ((IEnumerable<BankTransferEntity>)response.Data.Data).Select(e => e.EntityToModel(new TListDto())).ToList(),
                    Total = response.Data.Total
                }
        };
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        // Same in-memory filtering as FirstOrDefaultAsync, but over the list produced by
        // GetAllAsync.
        ServiceResponse<List<TListDto>> transfers = await GetAllAsync();
        return Map(transfers, t => t.AsQueryable().Where(predicate).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        // Differs from GetListAsync only in loading through ReadAllAsync instead of GetAllAsync.
        ServiceResponse<List<TListDto>> transfers = await ReadAllAsync();
        return Map(transfers, t => t.AsQueryable().Where(predicate).ToList());
    }

    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return _bankTransferRepository.AnyAsync();
    }

    public Task<ServiceResponse<int>> CountAsync()
    {
        return _bankTransferRepository.CountAsync();
    }

    public Task<ServiceResponse<bool>> AnyAsync(string filter)
    {
        return _bankTransferRepository.AnyAsync(filter);
    }

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
    {
        return _bankTransferRepository.AnyAsync(filterDescriptors);
    }

    /// <summary>
    /// Used by the two by-id lookups; conversion to TListDto happens only when the repository
    /// returned an entity.
    /// </summary>
    private ServiceResponse<TListDto> Map(ServiceResponse<BankTransferEntity> response)
    {
        return new()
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
    /// The map delegate runs only when Data is non-null, so callers' lambdas need no null check; a
    /// failed GetAllAsync with null Data gives a null list instead of an exception.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, Func<TSource, TResult> map)
    {
        return new()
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
    /// The source Data is used only as a presence test: when it is non-null the prepared dto is
    /// returned in its place, otherwise Data is default.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, TResult dto)
    {
        return new()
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
