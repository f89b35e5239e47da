/*
 * Converts between note DTOs and NoteEntity objects around an INoteRepository. Each repository
 * ServiceResponse is passed back with its success flag, message, message key, details and
 * exception copied, and only its data converted. Writes copy DTO fields onto entities with
 * ModelToEntity, call the repository, then map the returned entities back with EntityToModel.
 * Predicate queries load every note through GetAllAsync or ReadAllAsync and filter in memory.
 * Deletes, counts and the filter-based AnyAsync overloads go straight to the repository.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Note.Application.Contracts.Notes;
using Obmerio.ZalnoRen.Lite.Note.Domain;
using Obmerio.ZalnoRen.Lite.Note.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Note.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Note.Application.Notes;

/// <summary>
/// Fixes the generic service to CreateNoteInput, UpdateNoteInput and NoteDto, so it can be
/// registered as the non-generic INoteAppService.
/// </summary>
public class NoteAppService : NoteAppService<CreateNoteInput, UpdateNoteInput, NoteDto>, INoteAppService
{
    public NoteAppService(INoteRepository noteRepository) : base(noteRepository)
    {
    }
}

/// <summary>
/// The new() constraints are needed because every mapping back from an entity starts from a freshly
/// constructed DTO.
/// </summary>
public class NoteAppService<TCreateDto, TUpdateDto, TListDto> : INoteAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    private readonly INoteRepository _noteRepository;

    public NoteAppService(INoteRepository noteRepository)
    {
        _noteRepository = noteRepository;
    }

    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        ServiceResponse<NoteEntity> result = await _noteRepository.GetByIdAsync(id);
        // When the repository finds no entity, Map leaves Data at its default instead of building
        // an empty DTO.
        return Map(result);
    }

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        ServiceResponse<NoteEntity> result = await _noteRepository.ReadByIdAsync(id);
        return Map(result);
    }

    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // ModelToEntity copies the DTO onto a blank entity here; UpdateAsync uses the same
        // extension on an entity it has loaded.
        NoteEntity entityToAdd = dto.ModelToEntity(new NoteEntity());
        ServiceResponse<NoteEntity> result = await _noteRepository.AddAsync(entityToAdd, autoSave);
        // The entity returned by the repository, not the input DTO, is mapped back, so any values
        // the repository set on it reach the caller.
        TCreateDto resultModel = result.Data.EntityToModel(new TCreateDto());

        return Map(result, resultModel);
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Select is lazy, so the entities are only built when the repository enumerates the
        // sequence.
        IEnumerable<NoteEntity> entitiesToAdd = dtos.Select(d => d.ModelToEntity(new NoteEntity()));
        ServiceResponse<List<NoteEntity>> results = await _noteRepository.AddManyAsync(entitiesToAdd, autoSave);
        IEnumerable<TCreateDto> resultModel = results.Data.Select(e => e.EntityToModel(new TCreateDto()));

        // ToList materializes the mapped DTOs before they are wrapped, so the response holds a
        // concrete list.
        return Map(results, resultModel.ToList());
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // Loads the stored entity first, so the DTO is applied onto the existing record rather
        // than onto a blank one.
        ServiceResponse<NoteEntity> entityToUpdate = await _noteRepository.GetByIdAsync(id);

        // Example: an unknown id yields Data null, so the caller gets the lookup's status and
        // message with Data null. The input DTO is echoed back only if the lookup failed but still
        // returned an entity.
        if (entityToUpdate.IsSuccess == false || entityToUpdate.Data == null)
        {
            return Map(entityToUpdate, dto);
        }

        // The entity is modified in place; the return value is not needed.
        dto.ModelToEntity(entityToUpdate.Data);
        ServiceResponse<NoteEntity> result = await _noteRepository.UpdateAsync(id, entityToUpdate.Data, autoSave);
        TUpdateDto resultModel = result.Data.EntityToModel(new TUpdateDto());

        return Map(result, resultModel);
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Unlike UpdateAsync, no stored entity is loaded first; each DTO is mapped onto a new
        // NoteEntity and handed to the repository as is.
        IEnumerable<NoteEntity> entitiesToUpdate = dtos.Select(d => d.ModelToEntity(new NoteEntity()));
        ServiceResponse<List<NoteEntity>> results = await _noteRepository.UpdateManyAsync(entitiesToUpdate, autoSave);
        IEnumerable<TUpdateDto> resultModel = results.Data.Select(e => e.EntityToModel(new TUpdateDto()));

        return Map(results, resultModel.ToList());
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        // Pass-through; the repository's response is returned unchanged.
        return _noteRepository.DeleteAsync(id, autoSave);
    }

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return _noteRepository.DeleteManyAsync(ids, autoSave);
    }

    public async Task<ServiceResponse<bool>> AnyAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // Every note is loaded and mapped to a DTO before the predicate runs, so the check happens
        // in memory.
        ServiceResponse<List<TListDto>> notes = await GetAllAsync();
        // If the load returned no data, the result keeps the load's status and Data becomes
        // default(bool), which is false.
        return Map(notes, (notes) => notes.Any(predicate.Compile()));
    }

    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        ServiceResponse<List<TListDto>> notes = await GetAllAsync();
        // AsQueryable over a List runs the expression in memory; when nothing matches, Data is
        // null.
        return Map(notes, (notes) => notes.AsQueryable().FirstOrDefault(predicate));
    }

    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        ServiceResponse<List<NoteEntity>> notes = await _noteRepository.GetAllAsync();
        // Each entity is mapped into its own new TListDto.
        return Map(notes, notes => notes.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        ServiceResponse<List<NoteEntity>> notes = await _noteRepository.ReadAllAsync();
        return Map(notes, notes => notes.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);

        ServiceResponse<DataSourceResult> result = await _noteRepository.GetListAsync(dataSourceRequest);
        // The repository's status fields are copied, and only the page contents are converted.
        return new ServiceResponse<DataSourceResult>
        {
            IsSuccess = result.IsSuccess,
            Message = result.Message,
            MessageKey = result.MessageKey,
            Details = result.Details,
            Exception = result.Exception,
            Data = result.Data != null ? new DataSourceResult
            {
                Data = ((IEnumerable<NoteEntity>)result.Data.Data).Select(d => d.EntityToModel(new TListDto())).ToList(),
                Total = result.Data.Total
            } : null
        };
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        ServiceResponse<List<TListDto>> notes = await GetAllAsync();
        // Filters the full in-memory list from GetAllAsync.
        return Map(notes, notes => notes.AsQueryable().Where(predicate).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        ServiceResponse<List<TListDto>> notes = await ReadAllAsync();
        // Same in-memory filtering as the predicate GetListAsync, but over ReadAllAsync.
        return Map(notes, notes => notes.AsQueryable().Where(predicate).ToList());
    }

    /// <summary>
    /// This overload and the next three forward to the repository unchanged, without loading any
    /// notes.
    /// </summary>
    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return _noteRepository.AnyAsync();
    }

    public Task<ServiceResponse<int>> CountAsync()
    {
        return _noteRepository.CountAsync();
    }

    public Task<ServiceResponse<bool>> AnyAsync(string filter)
    {
        return _noteRepository.AnyAsync(filter);
    }

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
    {
        return _noteRepository.AnyAsync(filterDescriptors);
    }

    /// <summary>
    /// Single-entity case: Data is replaced by a new TListDto filled from the entity, or left at
    /// default when the entity is null.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<NoteEntity> response)
    {
        return new ServiceResponse<TListDto>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data != null ? response.Data.EntityToModel(new TListDto()) : default
        };
    }

    /// <summary>
    /// The map delegate runs only when Data is non-null. Example: a list of 3 entities becomes a
    /// list of 3 DTOs, while null data becomes null for lists and false for bool.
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
            Data = response.Data != null ? map(response.Data) : default
        };
    }

    /// <summary>
    /// The given DTO is used as Data only when the source response carried data; otherwise Data is
    /// default and the DTO is dropped.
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
            Data = response.Data != null ? dto : default
        };
    }
}
