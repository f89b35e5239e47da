/*
 * Turns repository responses over adjustment entities into responses over dtos. Every call either
 * passes the repository response straight through or rebuilds it with Map, which keeps success,
 * message and exception and converts only non-null Data. The dto predicate overloads first load
 * every record through GetAllAsync or ReadAllAsync and then filter the dtos in memory, so their
 * cost grows with the table. UpdateAsync reads the stored record before writing, while the other
 * writes copy dtos onto fresh entities.
 */
using System.Linq.Expressions;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Application.Adjustments;

/// <summary>
/// Business profile records over IAdjustmentRepository; dtos are copied to and from the entity by
/// property name.
/// </summary>
public class AdjustmentAppService(IAdjustmentRepository adjustmentRepository) : IAdjustmentAppService
{
    /// <summary>
    /// A missing record gives a response with null Data, because Map skips ToDto then; the flags
    /// are the repository's.
    /// </summary>
    public async Task<ServiceResponse<AdjustmentDto>> GetByIdAsync(Guid id) => Map(await adjustmentRepository.GetByIdAsync(id), ToDto);

    public async Task<ServiceResponse<AdjustmentDto>> ReadByIdAsync(Guid id) => Map(await adjustmentRepository.ReadByIdAsync(id), ToDto);

    public async Task<ServiceResponse<CreateAdjustmentInput>> AddAsync(CreateAdjustmentInput dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        // The returned dto is rebuilt from the entity the repository hands back, not from the
        // input, so it shows whatever the repository set on that entity.
        return Map(await adjustmentRepository.AddAsync(dto.ModelToEntity(new AdjustmentEntity()), autoSave), e => e.EntityToModel(new CreateAdjustmentInput()));
    }

    public async Task<ServiceResponse<List<CreateAdjustmentInput>>> AddManyAsync(IEnumerable<CreateAdjustmentInput> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        return Map(await adjustmentRepository.AddManyAsync(dtos.Select(d => d.ModelToEntity(new AdjustmentEntity())).ToList(), autoSave), l => l.Select(e => e.EntityToModel(new CreateAdjustmentInput())).ToList());
    }

    public async Task<ServiceResponse<UpdateAdjustmentInput>> UpdateAsync(Guid id, UpdateAdjustmentInput dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // The dto is copied onto the stored record, so what the dto does not carry (InternalId,
        // LegacyId) keeps its stored value.
        var existing = await adjustmentRepository.GetByIdAsync(id);
        // A failed or empty lookup is passed on without writing: no record gives null Data, while
        // a failed lookup that still carried a record returns the caller's own dto.
        if (!existing.IsSuccess || existing.Data is null)
            return Map(existing, _ => dto);

        // Copies the dto onto the stored entity in place, and that same object is then sent to
        // UpdateAsync.
        dto.ModelToEntity(existing.Data);
        return Map(await adjustmentRepository.UpdateAsync(id, existing.Data, autoSave), e => e.EntityToModel(new UpdateAdjustmentInput()));
    }

    public async Task<ServiceResponse<List<UpdateAdjustmentInput>>> UpdateManyAsync(IEnumerable<UpdateAdjustmentInput> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);
        // Each dto goes onto a new AdjustmentEntity, not onto the stored record, so fields the dto
        // does not carry reach the repository with the entity's initial values.
        return Map(await adjustmentRepository.UpdateManyAsync(dtos.Select(d => d.ModelToEntity(new AdjustmentEntity())).ToList(), autoSave), l => l.Select(e => e.EntityToModel(new UpdateAdjustmentInput())).ToList());
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true) => adjustmentRepository.DeleteAsync(id, autoSave);

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true) => adjustmentRepository.DeleteManyAsync(ids, autoSave);

    /// <summary>
    /// The dto predicates run in memory over every record, as the callers test dto fields.
    /// </summary>
    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<AdjustmentDto, bool>> predicate)
        => Map(await GetAllAsync(), l => l.AsQueryable().Any(predicate));

    /// <summary>
    /// When nothing matches, Data is null while IsSuccess keeps GetAllAsync's value.
    /// </summary>
    public async Task<ServiceResponse<AdjustmentDto>> FirstOrDefaultAsync(Expression<Func<AdjustmentDto, bool>> predicate)
        => Map(await GetAllAsync(), l => l.AsQueryable().FirstOrDefault(predicate));

    public async Task<ServiceResponse<List<AdjustmentDto>>> GetAllAsync() => Map(await adjustmentRepository.GetAllAsync(), ToDtos);

    public async Task<ServiceResponse<List<AdjustmentDto>>> ReadAllAsync() => Map(await adjustmentRepository.ReadAllAsync(), ToDtos);

    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);
        // Data is kept only when the repository's page is a sequence of AdjustmentEntity;
        // otherwise it becomes an empty list while Total keeps the repository count, e.g. a page
        // of another type with Total 40 gives 0 rows and Total 40.
        return Map(await adjustmentRepository.GetListAsync(dataSourceRequest), r => new DataSourceResult
        {
            Data = (r.Data as IEnumerable<AdjustmentEntity>)?.Select(ToDto).ToList() ?? [],
            Total = r.Total
        });
    }

    public async Task<ServiceResponse<List<AdjustmentDto>>> GetListAsync(Expression<Func<AdjustmentDto, bool>> predicate)
        => Map(await GetAllAsync(), l => l.AsQueryable().Where(predicate).ToList());

    /// <summary>
    /// Same filter as GetListAsync above, but over ReadAllAsync instead of GetAllAsync.
    /// </summary>
    public async Task<ServiceResponse<List<AdjustmentDto>>> ReadListAsync(Expression<Func<AdjustmentDto, bool>> predicate)
        => Map(await ReadAllAsync(), l => l.AsQueryable().Where(predicate).ToList());

    public Task<ServiceResponse<bool>> AnyAsync() => adjustmentRepository.AnyAsync();

    public Task<ServiceResponse<int>> CountAsync() => adjustmentRepository.CountAsync();

    /// <summary>
    /// Unlike the dto predicate overloads, the string and descriptor filters are handed to the
    /// repository unchanged.
    /// </summary>
    public Task<ServiceResponse<bool>> AnyAsync(string filter) => adjustmentRepository.AnyAsync(filter);

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors) => adjustmentRepository.AnyAsync(filterDescriptors);

    private static AdjustmentDto ToDto(AdjustmentEntity entity) => entity.EntityToModel(new AdjustmentDto());

    private static List<AdjustmentDto> ToDtos(List<AdjustmentEntity> entities) => entities.Select(ToDto).ToList();

    /// <summary>
    /// Carries the outcome fields across unchanged and applies map only when Data is non-null.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, Func<TSource, TResult> map) => new()
    {
        IsSuccess = response.IsSuccess,
        Message = response.Message,
        MessageKey = response.MessageKey,
        Details = response.Details,
        Exception = response.Exception,
        Data = response.Data is not null ? map(response.Data) : default
    };
}
