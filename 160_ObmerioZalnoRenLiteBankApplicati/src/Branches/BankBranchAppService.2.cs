/*
 * Provides create, read, update, delete and query operations for bank branches. It converts
 * between caller-chosen DTO types and BankBranchEntity with the ModelToEntity and EntityToModel
 * extensions and hands storage to IBankBranchRepository. Responses that carry entities are
 * rewrapped, by a Map helper or inline, copying the status, message, details and exception fields
 * and converting Data only when it is not null. Expression-based queries load every branch through
 * GetAllAsync or ReadAllAsync and then filter the DTO list in memory. Delete, count and
 * filter-string or descriptor checks return the repository's task as is.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Branches;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Telerik.DataSource;
using System.Linq.Expressions;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Branches;

public class BankBranchAppService<TCreateDto, TUpdateDto, TListDto>
    : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : Obmerio.Core.Dtos.ValidatableDto<Guid>, new()
    where TUpdateDto : Obmerio.Core.Dtos.ValidatableDto<Guid>, new()
    where TListDto : Obmerio.Core.Dtos.ValidatableDto<Guid>, new()
{
    /// <summary>
    /// This is the only dependency, so every operation ends in a call on this repository.
    /// </summary>
    private readonly IBankBranchRepository repository;

    public BankBranchAppService(IBankBranchRepository bankBranchRepository)
    {
        repository = bankBranchRepository;
    }

    public async Task<Obmerio.Core.Data.ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        var response = await repository.GetByIdAsync(id);
        return Map(response);
    }

    public async Task<Obmerio.Core.Data.ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        var response = await repository.ReadByIdAsync(id);
        return Map(response);
    }

    public async Task<Obmerio.Core.Data.ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        var entity = dto.ModelToEntity(new BankBranchEntity());
        var response = await repository.AddAsync(entity, autoSave);
        // The output is built from the entity the repository returned, not from the input dto.
        var dtoOut = response.Data.EntityToModel(new TCreateDto());

        // The converted dto is kept only when the repository response has Data; otherwise Data is
        // the default.
        return Map(response, dtoOut);
    }

    public async Task<Obmerio.Core.Data.ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        // Select is deferred, so each dto is converted only when the repository enumerates the
        // sequence.
        var entities = dtos.Select(d => d.ModelToEntity(new BankBranchEntity()));
        var response = await repository.AddManyAsync(entities, autoSave);
        var dtosOut = response.Data.Select(e => e.EntityToModel(new TCreateDto()));

        return Map(response, dtosOut.ToList());
    }
    public async Task<Obmerio.Core.Data.ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        // The existing entity is loaded first so the dto's values are copied onto it rather than
        // onto a blank entity.
        var response = await repository.GetByIdAsync(id);
        if (!response.IsSuccess || response.Data == null)
        {
            // If the branch is not found, Data is null, so this returns the failure status with
            // Data null and not the caller's dto. If IsSuccess is false but Data is set, the input
            // dto is echoed back.
            return Map(response, dto);
        }

        dto.ModelToEntity(response.Data!);
        var updateResponse = await repository.UpdateAsync(id, response.Data!, autoSave);
        var dtoOut = updateResponse.Data.EntityToModel(new TUpdateDto());

        return Map(updateResponse, dtoOut);
    }

    public async Task<Obmerio.Core.Data.ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        // Unlike UpdateAsync, each dto is copied onto a new BankBranchEntity instead of a loaded
        // one.
        var entities = dtos.Select(d => d.ModelToEntity(new BankBranchEntity()));
        var response = await repository.UpdateManyAsync(entities, autoSave);
        var dtosOut = response.Data.Select(e => e.EntityToModel(new TUpdateDto()));

        return Map(response, dtosOut.ToList());
    }

    public Task<Obmerio.Core.Data.ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        // The repository task is returned without awaiting, so its response reaches the caller
        // unchanged.
        var response = repository.DeleteAsync(id, autoSave);
        return response;
    }
    public Task<Obmerio.Core.Data.ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        var response = repository.DeleteManyAsync(ids, autoSave);
        return response;
    }
    public async Task<Obmerio.Core.Data.ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        // All branches are fetched and converted before the compiled predicate runs over the list.
        // If GetAllAsync returned no data, the predicate is never evaluated and Data stays false.
        var branches = await GetAllAsync();
        return Map(branches, x => x.Any(predicate.Compile()));
    }

    public async Task<Obmerio.Core.Data.ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        var branches = await GetAllAsync();
        // AsQueryable over a list evaluates the expression in memory. With no match, Data is null,
        // because TListDto is constrained to a class type.
        return Map(branches, x => x.AsQueryable().FirstOrDefault(predicate));
    }

    public async Task<Obmerio.Core.Data.ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        var response = await repository.GetAllAsync();
        // The conversion runs only when the repository returned a list; otherwise Data stays null.
        return Map(response, branches => branches.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<Obmerio.Core.Data.ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        var response = await repository.ReadAllAsync();
        return Map(response, branches => branches.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<Obmerio.Core.Data.ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);
        var response = await repository.GetListAsync(dataSourceRequest);
        // Data.Data is cast to IEnumerable<BankBranchEntity>, and the cast throws if the items are
        // of another type. Only Data and Total are carried into the new result, so other
        // DataSourceResult properties such as AggregateResults are left unset.
        return new Obmerio.Core.Data.ServiceResponse<DataSourceResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data != null
                ? new DataSourceResult
                {
                    Data = ((IEnumerable<BankBranchEntity>)response.Data.Data).Select(e => e.EntityToModel(new TListDto())).ToList(),
                    Total = response.Data.Total
                }
            : null
        };
    }

    public async Task<Obmerio.Core.Data.ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        var branches = await GetAllAsync();
        // The filter is applied after every branch has been loaded, not pushed down to the
        // repository.
        return Map(branches, x => x.AsQueryable().Where(predicate).ToList());
    }

    public async Task<Obmerio.Core.Data.ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        var branches = await ReadAllAsync();
        // Same as the predicate overload of GetListAsync, but it starts from ReadAllAsync instead
        // of GetAllAsync.
        return Map(branches, x => x.AsQueryable().Where(predicate).ToList());
    }

    public Task<Obmerio.Core.Data.ServiceResponse<bool>> AnyAsync()
    {
        var response = repository.AnyAsync();
        return response;
    }

    public Task<Obmerio.Core.Data.ServiceResponse<int>> CountAsync()
    {
        var response = repository.CountAsync();
        return response;
    }

    public Task<Obmerio.Core.Data.ServiceResponse<bool>> AnyAsync(string filter)
    {
        return repository.AnyAsync(filter);
    }

    public Task<Obmerio.Core.Data.ServiceResponse<bool>> AnyAsync(IEnumerable<Telerik.DataSource.IFilterDescriptor> filterDescriptors)
    {
        return repository.AnyAsync(filterDescriptors);
    }

    /// <summary>
    /// Converts a single entity response into a TListDto response and is used by GetByIdAsync and
    /// ReadByIdAsync.
    /// </summary>
    private Obmerio.Core.Data.ServiceResponse<TListDto> Map(Obmerio.Core.Data.ServiceResponse<BankBranchEntity> response)
    {
        var result = new Obmerio.Core.Data.ServiceResponse<TListDto>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data != null
                ? response.Data.EntityToModel(new TListDto())
                : default!
        };

        return result;
    }

    /// <summary>
    /// The map function is invoked only when Data is not null. For example, a failed response with
    /// Data null yields Data null without calling map, while a list of three entities yields
    /// whatever map returns for that list.
    /// </summary>
    private static Obmerio.Core.Data.ServiceResponse<TResult> Map<TSource, TResult>(
        Obmerio.Core.Data.ServiceResponse<TSource> response,
        Func<TSource, TResult> map)
    {
        var result = new Obmerio.Core.Data.ServiceResponse<TResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data != null
                ? map(response.Data)
                : default!
        };

        return result;
    }

    /// <summary>
    /// The precomputed dto is attached only when the source response has Data. A response with Data
    /// null yields Data null even if dto is non-null.
    /// </summary>
    private static Obmerio.Core.Data.ServiceResponse<TResult> Map<TSource, TResult>(
       Obmerio.Core.Data.ServiceResponse<TSource> response,
       TResult dto)
    {
        var result = new Obmerio.Core.Data.ServiceResponse<TResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data != null
                ? dto
                : default!
        };

        return result;
    }
}
