/*
 * Exposes rule option records as caller-chosen DTO types over IInstallmentRuleOptionRepository.
 * Each method calls the repository, turns returned entities into DTOs with EntityToModel, and
 * copies the status fields through a private Map helper. Writes turn DTOs into entities with
 * ModelToEntity first. The predicate overloads of AnyAsync, FirstOrDefaultAsync, GetListAsync and
 * ReadListAsync load the full set and filter the DTOs in memory.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.RuleOptions;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.RuleOptions;

/// <summary>
/// The three type parameters let one implementation serve different DTO shapes for create, update
/// and list calls. The new() constraints let the mappers create empty target instances.
/// </summary>
public class InstallmentRuleOptionAppService<TCreateDto, TUpdateDto, TListDto>
    : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    private readonly IInstallmentRuleOptionRepository dl;

    public InstallmentRuleOptionAppService(IInstallmentRuleOptionRepository installmentRuleOptionRepository)
    {
        dl = installmentRuleOptionRepository;
    }

    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
        => Map(await dl.GetByIdAsync(id));

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
        => Map(await dl.ReadByIdAsync(id));

    /// <summary>
    /// The returned DTO is rebuilt from the entity the repository hands back, not from the input
    /// object.
    /// </summary>
    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        var r = await dl.AddAsync(dto.ModelToEntity(new InstallmentRuleOptionEntity()), autoSave);
        var e = r.Data.EntityToModel(new TCreateDto());
        return Map(r, e);
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        var r = await dl.AddManyAsync(dtos.Select(d => d.ModelToEntity(new InstallmentRuleOptionEntity())), autoSave);
        var x = r.Data.Select(e => e.EntityToModel(new TCreateDto()));
        return Map(r, x.ToList());
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        // Loading first means a failed read or unknown id returns before any write, with the
        // read's status and messages. Data is the input DTO only if the read still carried an
        // entity, otherwise null.
        var r0 = await dl.GetByIdAsync(id);
        if (!r0.IsSuccess || r0.Data is null)
            return Map(r0, dto);

        dto.ModelToEntity(r0.Data);
        var r = await dl.UpdateAsync(id, r0.Data, autoSave);
        var e = r.Data.EntityToModel(new TUpdateDto());
        return Map(r, e);
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        // Unlike UpdateAsync, no stored entities are read here: each DTO is mapped onto a fresh
        // entity, and the batch goes to the repository in one call.
        var r = await dl.UpdateManyAsync(dtos.Select(d => d.ModelToEntity(new InstallmentRuleOptionEntity())), autoSave);
        var x = r.Data.Select(e => e.EntityToModel(new TUpdateDto()));
        return Map(r, x.ToList());
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
        => dl.DeleteAsync(id, autoSave);

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
        => dl.DeleteManyAsync(ids, autoSave);

    /// <summary>
    /// Every record is loaded and mapped before the compiled predicate runs in memory. If the load
    /// returns no list, Data is default, so the answer is false rather than an error.
    /// </summary>
    public async Task<ServiceResponse<bool>> AnyAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        return Map(await GetAllAsync(), list => list.Any(predicate.Compile()));
    }

    /// <summary>
    /// Same in-memory approach as AnyAsync; a failed load gives null Data, exactly as no match
    /// would.
    /// </summary>
    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        return Map(await GetAllAsync(), list => list.AsQueryable().FirstOrDefault(predicate));
    }

    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
        => Map(await dl.GetAllAsync(),
            list => list.Select(e => e.EntityToModel(new TListDto())).ToList());

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
        => Map(await dl.ReadAllAsync(),
            list => list.Select(e => e.EntityToModel(new TListDto())).ToList());

    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);
        var r = await dl.GetListAsync(dataSourceRequest);
        // The repository page must hold InstallmentRuleOptionEntity items, or the cast throws
        // InvalidCastException. Total is copied unchanged, so paging counts reflect the
        // repository's full result.
        return new ServiceResponse<DataSourceResult>
        {
            IsSuccess = r.IsSuccess,
            Message = r.Message,
            MessageKey = r.MessageKey,
            Details = r.Details,
            Exception = r.Exception,
            Data = r.Data is not null
                ? new DataSourceResult
                {
                    Data = ((IEnumerable<InstallmentRuleOptionEntity>)r.Data.Data).Select(e => e.EntityToModel(new TListDto())).ToList(),
                    Total = r.Data.Total
                }
                : null
        };
    }

    /// <summary>
    /// The predicate is written against DTO properties, because it filters the mapped list rather
    /// than entities.
    /// </summary>
    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        return Map(await GetAllAsync(), list => list.AsQueryable().Where(predicate).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        return Map(await ReadAllAsync(), list => list.AsQueryable().Where(predicate).ToList());
    }

    /// <summary>
    /// The parameterless, string and filter-descriptor overloads go straight to the repository,
    /// with no mapping.
    /// </summary>
    public Task<ServiceResponse<bool>> AnyAsync()
        => dl.AnyAsync();

    public Task<ServiceResponse<int>> CountAsync()
        => dl.CountAsync();

    public Task<ServiceResponse<bool>> AnyAsync(string? filter)
        => dl.AnyAsync(filter);

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor>? filterDescriptors)
        => dl.AnyAsync(filterDescriptors);

    /// <summary>
    /// Used by the single-item reads. A missing entity gives default Data, which is null for the
    /// DTO class.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<InstallmentRuleOptionEntity> response)
        => new()
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is not null
                ? response.Data.EntityToModel(new TListDto())
                : default
        };

    /// <summary>
    /// The map delegate runs only when Data is present, so mappers never receive null; otherwise
    /// the result type's default is used, for example false for bool.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, Func<TSource, TResult> map)
        => new()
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

    /// <summary>
    /// The source Data only serves as a presence check: the already built dto is returned when the
    /// response has Data, otherwise default.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, TResult dto)
        => new()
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
