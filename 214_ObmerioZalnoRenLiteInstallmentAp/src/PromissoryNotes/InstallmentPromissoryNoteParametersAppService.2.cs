/*
 * Exposes promissory note parameter records to callers in three DTO shapes by translating between
 * the DTOs and InstallmentPromissoryNoteParametersEntity around each call to the parameters
 * repository. Writes map the incoming DTO onto an entity and pass it to the repository with the
 * caller's autoSave flag. The entity the repository returns is then mapped into a fresh DTO. Reads
 * map entities to TListDto, and predicate queries fetch the full list through GetAllAsync or
 * ReadAllAsync and filter it in memory. Results are rebuilt by the private Map helpers, which
 * carry status, messages, details and exception across unchanged.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.PromissoryNotes;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.PromissoryNotes;

/// <summary>
/// The new() constraints let each mapping step create a blank DTO to fill from an entity.
/// </summary>
public class InstallmentPromissoryNoteParametersAppService<TCreateDto, TUpdateDto, TListDto> : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    /// <summary>
    /// Assigned once in the constructor, and every public method reaches storage through it.
    /// </summary>
    private readonly IInstallmentPromissoryNoteParametersRepository dm;

    public InstallmentPromissoryNoteParametersAppService(
        IInstallmentPromissoryNoteParametersRepository parametersRepository)
    {
        dm = parametersRepository;
    }

    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        return Map(await dm.GetByIdAsync(id));
    }

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        return Map(await dm.ReadByIdAsync(id));
    }

    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        // The repository's returned entity is mapped back, not the input DTO, so values set during
        // the add reach the caller.
        var response = await dm.AddAsync(dto.ModelToEntity(new InstallmentPromissoryNoteParametersEntity()), autoSave);
        var value = response.Data.EntityToModel(new TCreateDto());
        return Map(response, value);
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        var response = await dm.AddManyAsync(dtos.Select(d => d.ModelToEntity(new InstallmentPromissoryNoteParametersEntity())), autoSave);
        var value = response.Data.Select(e => e.EntityToModel(new TCreateDto()));
        return Map(response, value.ToList());
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        // The stored entity is loaded first so the DTO is applied onto it rather than onto a blank
        // entity.
        var entityResponse = await dm.GetByIdAsync(id);
        if (!entityResponse.IsSuccess || entityResponse.Data == null)
        {
            // When the lookup fails or finds nothing, no update is attempted. The failure status
            // is passed on, and because the source Data was null, the result's Data is null rather
            // than the caller's DTO.
            return Map(entityResponse, dto);
        }

        dto.ModelToEntity(entityResponse.Data);
        var response = await dm.UpdateAsync(id, entityResponse.Data, autoSave);
        var value = response.Data.EntityToModel(new TUpdateDto());
        return Map(response, value);
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        // Unlike UpdateAsync, each DTO is mapped onto a new entity without first loading the
        // stored one.
        var response = await dm.UpdateManyAsync(dtos.Select(d => d.ModelToEntity(new InstallmentPromissoryNoteParametersEntity())), autoSave);
        var value = response.Data.Select(e => e.EntityToModel(new TUpdateDto()));
        return Map(response, value.ToList());
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        // The delete, count and non-predicate AnyAsync methods return the repository's response
        // directly with no mapping.
        return dm.DeleteAsync(id, autoSave);
    }

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return dm.DeleteManyAsync(ids, autoSave);
    }

    public async Task<ServiceResponse<bool>> AnyAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        // Filtering runs in memory over every record. When GetAllAsync yields null Data, the
        // predicate is never evaluated and Data is false, the default for bool.
        return Map(await GetAllAsync(), list => list.Any(predicate.Compile()));
    }

    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        // Null Data from GetAllAsync and a lack of any match both give null Data, so a caller must
        // check IsSuccess to tell them apart.
        return Map(await GetAllAsync(), list => list.AsQueryable().FirstOrDefault(predicate));
    }

    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        return Map(await dm.GetAllAsync(), list => list.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        return Map(await dm.ReadAllAsync(), list => list.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);
        var response = await dm.GetListAsync(dataSourceRequest);
        // The cast below expects the repository's page to hold entities, and any other element
        // type throws InvalidCastException. Total is passed through unmapped, so it keeps the
        // repository's full count, for example 40, while Data holds only the mapped page of, say,
        // 10.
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
                    Data = ((IEnumerable<InstallmentPromissoryNoteParametersEntity>)response.Data.Data).Select(e => e.EntityToModel(new TListDto())).ToList(),
                    Total = response.Data.Total
                }
        };
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        // The predicate works on list DTOs, so it sees only the fields that survive entity-to-DTO
        // mapping.
        return Map(await GetAllAsync(), list => list.AsQueryable().Where(predicate).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        return Map(await ReadAllAsync(), list => list.AsQueryable().Where(predicate).ToList());
    }

    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return dm.AnyAsync();
    }

    public Task<ServiceResponse<int>> CountAsync()
    {
        return dm.CountAsync();
    }

    public Task<ServiceResponse<bool>> AnyAsync(string filter)
    {
        return dm.AnyAsync(filter);
    }

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
    {
        return dm.AnyAsync(filterDescriptors);
    }

    /// <summary>
    /// Maps a single-entity response to TListDto for GetByIdAsync and ReadByIdAsync.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<InstallmentPromissoryNoteParametersEntity> response)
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
    /// Runs map only when the source Data is not null, so the callers' lambdas never receive null.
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
            Data = response.Data == null ? default! : map(response.Data)
        };
    }

    /// <summary>
    /// Uses the ready DTO as Data only when the source Data is not null, and otherwise ignores the
    /// source value.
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
            Data = response.Data == null ? default! : dto
        };
    }
}
