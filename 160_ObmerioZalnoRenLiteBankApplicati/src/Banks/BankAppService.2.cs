using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Banks;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Banks;

/// <summary>
/// Introduction:
/// Business-facing application service for bank definitions.
/// Summary of responsibilities:
/// This service adapts the repository contracts to application DTOs, preserves create/update separation, and delegates
/// actual CRUD and Telerik query execution to the underlying repository contract.
/// Important fields and caveats:
/// AnyAsync(predicate) and FirstOrDefaultAsync(predicate) load all banks through the default read path and
/// evaluate the predicate in memory within the service boundary.
/// </summary>
public class BankAppService<TCreateDto, TUpdateDto, TListDto> : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new() where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    #region Fields

    /// <summary>
    /// This is the only dependency. Every read and write in this service goes through it, so one
    /// instance shares the caller's scope and unit of work.
    /// </summary>
    private readonly IBankRepository _bankRepository;

    #endregion Fields

    #region Services

    /// <summary>
    /// Initializes the application service with the repository abstraction used for the current request scope.
    /// </summary>
    /// <param name="bankRepository">Repository used for CRUD and query execution.</param>
    public BankAppService(IBankRepository bankRepository)
    {
        _bankRepository = bankRepository;
    }

    #endregion Services

    #region Methods (19)

    // Public Methods (19)

    /// <summary>
    /// Gets the bank view model for the supplied identifier using the default CRUD read path.
    /// </summary>
    /// <param name="id">Bank identifier being requested.</param>
    /// <returns>A <see cref="ServiceResponse{TResult}"/> containing the requested bank fields.</returns>
    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        var response = await _bankRepository.GetByIdAsync(id);
        return Map(response);
    }

    /// <summary>
    /// Reads the bank read-model projection for the supplied identifier without tracking.
    /// </summary>
    /// <param name="id">Bank identifier being requested.</param>
    /// <returns>A <see cref="ServiceResponse{TResult}"/> containing the read-only bank projection.</returns>
    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        var response = await _bankRepository.ReadByIdAsync(id);
        return Map(response);
    }

    /// <summary>
    /// Creates a bank from the supplied DTO after delegating persistence and timestamp audit handling to the repository.
    /// </summary>
    /// <param name="dto">Bank data to persist.</param>
    /// <param name="autoSave">Indicates whether the repository should save after mutation when not inside an explicit transaction.</param>
    /// <returns>A <see cref="ServiceResponse{TResult}"/> containing the created value.</returns>
    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        // A null DTO is rejected before any entity is built or any repository call is made.
        ArgumentNullException.ThrowIfNull(dto);
        var response = await _bankRepository.AddAsync(dto.ModelToEntity<TCreateDto, BankEntity>(new BankEntity()), autoSave);
        var result = response.Data.EntityToModel<TCreateDto, BankEntity>(new TCreateDto());
        return Map(response, result);
    }

    /// <summary>
    /// Creates multiple banks from the supplied collection after mapping each item into the entity model.
    /// </summary>
    /// <param name="dtos">Banks to persist.</param>
    /// <param name="autoSave">Indicates whether the repository should save after mutation when not inside an explicit transaction.</param>
    /// <returns>A <see cref="ServiceResponse{TResult}"/> containing the created bank collection.</returns>
    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        // Items are mapped lazily, so each DTO is converted only when the repository enumerates
        // the sequence.
        var response = await _bankRepository.AddManyAsync(dtos.Select(d => d.ModelToEntity<TCreateDto, BankEntity>(new BankEntity())), autoSave);
        var result = response.Data.Select(e => e.EntityToModel<TCreateDto, BankEntity>(new TCreateDto()));
        // ToList materialises the projection once, so callers get a stable list that does not
        // re-map entities each time it is enumerated.
        return Map(response, result.ToList());
    }

    /// <summary>
    /// Gets the bank using the default CRUD read path, applies update DTO values on top of the loaded entity, persists the change through the repository, and projects the updated bank back to an update DTO.
    /// </summary>
    /// <param name="id">Bank identifier being updated.</param>
    /// <param name="dto">Bank data to persist.</param>
    /// <param name="autoSave">Indicates whether the repository should save after mutation when not inside an explicit transaction.</param>
    /// <returns>A <see cref="ServiceResponse{TResult}"/> containing the updated bank update DTO.</returns>
    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        // The stored entity is loaded first so the DTO values are applied to the existing row. A
        // missing or failed read returns before any write is attempted.
        var response = await _bankRepository.GetByIdAsync(id);
        if (!response.IsSuccess || response.Data is null)
        {
            // On this path, Data is null whenever the read returned no entity. The caller sees the
            // repository's failure details and not the submitted DTO.
            return Map(response, dto);
        }

        // The DTO is written into the tracked entity loaded above, not into a new instance, and
        // that same instance is passed to UpdateAsync.
        dto.ModelToEntity<TUpdateDto, BankEntity>(response.Data);
        var result = await _bankRepository.UpdateAsync(id, response.Data, autoSave);
        var data = result.Data.EntityToModel<TUpdateDto, BankEntity>(new TUpdateDto());
        return Map(result, data);
    }

    /// <summary>
    /// Maps each update DTO into a new bank entity, persists the changes through the repository, and projects the updated banks back to update DTOs.
    /// </summary>
    /// <param name="dtos">Banks to persist.</param>
    /// <param name="autoSave">Indicates whether the repository should save after mutation when not inside an explicit transaction.</param>
    /// <returns>A <see cref="ServiceResponse{TResult}"/> containing the updated bank update DTO collection.</returns>
    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        // Unlike UpdateAsync, each item starts from a fresh BankEntity and is not loaded from
        // storage first. The repository receives only what the DTO maps onto a blank entity.
        var response = await _bankRepository.UpdateManyAsync(dtos.Select(d => d.ModelToEntity<TUpdateDto, BankEntity>(new BankEntity())), autoSave);
        var result = response.Data.Select(e => e.EntityToModel<TUpdateDto, BankEntity>(new TUpdateDto()));
        return Map(response, result.ToList());
    }

    /// <summary>
    /// Deletes the bank with the supplied identifier using the repository-managed delete audit behavior.
    /// </summary>
    /// <param name="id">Bank identifier being deleted.</param>
    /// <param name="autoSave">Indicates whether the repository should save after mutation when not inside an explicit transaction.</param>
    /// <returns>A <see cref="ServiceResponse{TResult}"/> containing <see langword="true"/> when the delete succeeds.</returns>
    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        // The repository result is returned directly, with no remapping, because its payload is
        // already a bool.
        return _bankRepository.DeleteAsync(id, autoSave);
    }

    /// <summary>
    /// Deletes multiple banks using the repository-managed delete audit behavior.
    /// </summary>
    /// <param name="ids">Bank identifiers being deleted.</param>
    /// <param name="autoSave">Indicates whether the repository should save after mutation when not inside an explicit transaction.</param>
    /// <returns>A <see cref="ServiceResponse{TResult}"/> containing <see langword="true"/> when the delete succeeds.</returns>
    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        // The identifiers are passed through unchecked; how null or duplicate ids are handled is
        // decided by the repository.
        return _bankRepository.DeleteManyAsync(ids, autoSave);
    }

    /// <summary>
    /// Determines whether any bank read-model projection matches the supplied expression after the full application pipeline has loaded and projected the sequence.
    /// </summary>
    /// <param name="predicate">Boolean expression to test.</param>
    /// <returns>A <see cref="ServiceResponse{TResult}"/> containing the match result.</returns>
    public async Task<ServiceResponse<bool>> AnyAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        var response = await GetAllAsync();
        // The predicate is compiled and tested against the full projected list in memory. Every
        // bank is loaded and mapped before the first match is checked, so the cost grows with the
        // table size, not with how early a match appears.
        return Map(response, banks => banks.Any(predicate.Compile()));
    }

    /// <summary>
    /// Returns the first bank read-model projection that matches the supplied expression after the full application pipeline has loaded the projected sequence.
    /// </summary>
    /// <param name="predicate">Boolean expression used to find the first match.</param>
    /// <returns>A <see cref="ServiceResponse{TResult}"/> containing the match or <see langword="null"/>.</returns>
    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        var response = await GetAllAsync();
        // AsQueryable over an in-memory List runs the expression as LINQ to Objects, so no query
        // is sent to storage. Data is null when there is no match, and also when GetAllAsync
        // itself returned no list.
        return Map(response, banks => banks.AsQueryable().FirstOrDefault(predicate));
    }

    /// <summary>
    /// Gets all banks using the default CRUD read path and projects them to the configured list DTO type.
    /// </summary>
    /// <returns>A <see cref="ServiceResponse{TResult}"/> containing the matching banks.</returns>
    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        var response = await _bankRepository.GetAllAsync();
        // Each entity is mapped into a new TListDto instance, so the returned DTOs share no state
        // with the repository entities.
        return Map(response, banks => banks.Select(e => e.EntityToModel<TListDto, BankEntity>(new TListDto())).ToList());
    }

    /// <summary>
    /// Reads all banks using the configured read-model path and projects them to the configured list DTO type.
    /// </summary>
    /// <returns>A <see cref="ServiceResponse{TResult}"/> containing the matching banks.</returns>
    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        var response = await _bankRepository.ReadAllAsync();
        // Same projection as GetAllAsync, applied to the read-model sequence.
        return Map(response, banks => banks.Select(e => e.EntityToModel<TListDto, BankEntity>(new TListDto())).ToList());
    }

    /// <summary>
    /// Retrieves a paginated list result set for banks and projects the returned entity items to list read-model DTOs.
    /// </summary>
    /// <param name="dataSourceRequest">Telerik request used to sort, filter, group, and page the query.</param>
    /// <returns>A <see cref="ServiceResponse{TResult}"/> containing the paginated result.</returns>
    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);
        var response = await _bankRepository.GetListAsync(dataSourceRequest);
        return new ServiceResponse<DataSourceResult>()
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null ? null : new DataSourceResult()
            {
                Data = ((IEnumerable<BankEntity>)response.Data.Data).Select(e => e.EntityToModel<TListDto, BankEntity>(new TListDto())).ToList(),
                Total = response.Data.Total
            }
        };
    }

    /// <summary>
    /// Gets all banks using the default CRUD path, then projects and filters them with the supplied bank expression.
    /// </summary>
    /// <param name="predicate">Boolean expression used to filter banks.</param>
    /// <returns>A <see cref="ServiceResponse{TResult}"/> containing the matching banks.</returns>
    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        var response = await GetAllAsync();
        // The filter runs after every bank has been loaded and projected through GetAllAsync. The
        // predicate can only use members of TListDto, not entity fields that the DTO omits.
        return Map(response, banks => banks.AsQueryable().Where(predicate).ToList());
    }

    /// <summary>
    /// Reads all banks using the configured read-model path, then projects and filters them with the supplied bank expression after in-memory projection.
    /// </summary>
    /// <param name="predicate">Boolean expression used to filter banks.</param>
    /// <returns>A <see cref="ServiceResponse{TResult}"/> containing the matching banks.</returns>
    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        var response = await ReadAllAsync();
        // Same in-memory filtering as GetListAsync(predicate), but it starts from ReadAllAsync, so
        // results follow the read-model path instead of the default CRUD read.
        return Map(response, banks => banks.AsQueryable().Where(predicate).ToList());
    }

    /// <summary>
    /// Determines whether any bank exists using the repository's default CRUD read path.
    /// </summary>
    /// <returns>A <see cref="ServiceResponse{TResult}"/> containing the existence result.</returns>
    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return _bankRepository.AnyAsync();
    }

    /// <summary>
    /// Counts banks using the repository's count query.
    /// </summary>
    /// <returns>A <see cref="ServiceResponse{TResult}"/> containing the count.</returns>
    public Task<ServiceResponse<int>> CountAsync()
    {
        return _bankRepository.CountAsync();
    }

    /// <summary>
    /// The filter string is handed to the repository unparsed. Filtering happens there and not in
    /// memory, unlike the predicate overload.
    /// </summary>
    public Task<ServiceResponse<bool>> AnyAsync(string filter)
    {
        return _bankRepository.AnyAsync(filter);
    }

    /// <summary>
    /// The Telerik filter descriptors are forwarded as given; an empty set is interpreted by the
    /// repository.
    /// </summary>
    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<Telerik.DataSource.IFilterDescriptor> filterDescriptors)
    {
        return _bankRepository.AnyAsync(filterDescriptors);
    }

    #endregion Methods

    #region Mapping

    /// <summary>
    /// Fills a list DTO from a single entity. A null entity gives null Data, while the success
    /// flag, message, key, details and exception are copied unchanged. This lets a missing bank
    /// reach the caller as a response instead of an exception.
    /// </summary>
    private ServiceResponse<TListDto> Map(ServiceResponse<BankEntity> response)
    {
        return new ServiceResponse<TListDto>()
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null ? default : response.Data.EntityToModel<TListDto, BankEntity>(new TListDto())
        };
    }

    /// <summary>
    /// The projection runs only when the source Data is non-null, so map never receives null. All
    /// status fields are copied as-is, so a failed repository call keeps its message and exception
    /// through the projection.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, Func<TSource, TResult> map)
    {
        return new ServiceResponse<TResult>()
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
    /// The DTO is used only when the source response carries data. If the source Data is null, the
    /// result's Data is default no matter which dto is passed. Callers can therefore pass a ready
    /// object without hiding a failed or empty read.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, TResult dto)
    {
        return new ServiceResponse<TResult>()
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null ? default : dto
        };
    }

    #endregion

}
