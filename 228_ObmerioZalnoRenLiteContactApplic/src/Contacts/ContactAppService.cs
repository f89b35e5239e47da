/*
 * Exposes contact create, read, update, delete and query operations in DTO form by converting
 * between the DTOs and ContactEntity and handing persistence to IContactRepository. Apart from the
 * pass-through calls, each repository ServiceResponse is rebuilt by one of the private Map
 * helpers. These copy the status, message, key, details and exception unchanged and convert Data
 * only when it is not null. Predicate queries load every contact through GetAllAsync or
 * ReadAllAsync, map them to list DTOs and filter in memory. The parameterless and filter-based
 * AnyAsync, CountAsync and the deletes return the repository response as is.
 */
using System.Linq.Expressions;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Contact.Application.Contracts.Contacts;
using Obmerio.ZalnoRen.Lite.Contact.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Contact.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Contact.Application.Contacts;

/// <summary>
/// Closed form that binds the three DTO type arguments to the concrete contact DTOs so it can stand
/// behind the non-generic interface.
/// </summary>
public class ContactAppService : ContactAppService<CreateContactInput, UpdateContactInput, ContactDto>, IContactAppService
{
    public ContactAppService(IContactRepository contactRepository) : base(contactRepository)
    {
    }
}

/// <summary>
/// The new() constraints let each method construct an empty DTO as the target for EntityToModel.
/// </summary>
public class ContactAppService<TCreateDto, TUpdateDto, TListDto> : IContactAppService<TCreateDto, TUpdateDto, TListDto, Guid>
where TCreateDto : Obmerio.Core.Dtos.ValidatableDto<Guid>, new()
where TUpdateDto : Obmerio.Core.Dtos.ValidatableDto<Guid>, new()
where TListDto : Obmerio.Core.Dtos.ValidatableDto<Guid>, new()
{
    private readonly IContactRepository _contactRepository;

    public ContactAppService(IContactRepository contactRepository)
    {
        _contactRepository = contactRepository;
    }

    /// <summary>
    /// A missing entity gives a response whose Data stays null while its status fields still come
    /// from the repository.
    /// </summary>
    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        return Map(await _contactRepository.GetByIdAsync(id));
    }

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        return Map(await _contactRepository.ReadByIdAsync(id));
    }

    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // The input is copied onto a new ContactEntity, and the result is built from the entity
        // the repository returns rather than from the input DTO.
        var response = await _contactRepository.AddAsync(dto.ModelToEntity(new ContactEntity()), autoSave);
        var data = response.Data.EntityToModel(new TCreateDto());
        return Map(response, data);
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        var response = await _contactRepository.AddManyAsync(dtos.Select(d => d.ModelToEntity(new ContactEntity())), autoSave);
        var data = response.Data.Select(e => e.EntityToModel(new TCreateDto())).ToList();
        return Map(response, data);
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // The stored entity is loaded first so that the DTO's values are written onto it in place
        // before it is saved.
        var existingResponse = await _contactRepository.GetByIdAsync(id);
        // When the lookup fails or finds nothing, the input DTO is echoed back only if the failed
        // response still carries Data; for a missing id Data is null, so the caller gets the
        // repository's status with null Data.
        if (!existingResponse.IsSuccess || existingResponse.Data == null)
        {
            return Map(existingResponse, dto);
        }

        // The return value is not needed because this overwrites existingResponse.Data, which is
        // then passed to UpdateAsync.
        dto.ModelToEntity(existingResponse.Data);
        var response = await _contactRepository.UpdateAsync(id, existingResponse.Data, autoSave);
        var data = response.Data.EntityToModel(new TUpdateDto());
        return Map(response, data);
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Unlike UpdateAsync, each DTO is mapped onto a new ContactEntity without loading the
        // stored record first.
        var response = await _contactRepository.UpdateManyAsync(dtos.Select(d => d.ModelToEntity(new ContactEntity())), autoSave);
        var data = response.Data.Select(e => e.EntityToModel(new TUpdateDto())).ToList();
        return Map(response, data);
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        return _contactRepository.DeleteAsync(id, autoSave);
    }

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return _contactRepository.DeleteManyAsync(ids, autoSave);
    }

    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        var all = await GetAllAsync();
        // The predicate is tested in memory after the full load; if the load returned no Data, the
        // result's Data is default(bool), which is false.
        return Map(all, contacts => contacts.Any(predicate.Compile()));
    }

    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        var all = await GetAllAsync();
        // AsQueryable lets the expression be applied without compiling it here; no match yields
        // null, because TListDto is constrained to a class type.
        return Map(all, contacts => contacts.AsQueryable().FirstOrDefault(predicate));
    }

    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        var response = await _contactRepository.GetAllAsync();
        // Each entity gets its own new TListDto; an empty repository list gives an empty list, and
        // null Data stays null.
        return Map(response, contacts => contacts.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        var response = await _contactRepository.ReadAllAsync();
        return Map(response, contacts => contacts.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);

        var response = await _contactRepository.GetListAsync(dataSourceRequest);
        // The paged result is rebuilt so that Total keeps the repository's count while Data holds
        // DTOs; the cast needs the rows to be ContactEntity instances, or it throws
        // InvalidCastException.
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
                    Data = ((IEnumerable<ContactEntity>)response.Data.Data).Select(e => e.EntityToModel(new TListDto())).ToList(),
                    Total = response.Data.Total
                }
                : null
        };
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        var all = await GetAllAsync();
        // Filtering runs after all contacts are loaded and mapped, so the predicate is written
        // against DTO properties, not entity fields.
        return Map(all, contacts => contacts.AsQueryable().Where(predicate).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        var all = await ReadAllAsync();
        return Map(all, contacts => contacts.AsQueryable().Where(predicate).ToList());
    }

    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return _contactRepository.AnyAsync();
    }

    public Task<ServiceResponse<int>> CountAsync()
    {
        return _contactRepository.CountAsync();
    }

    public Task<ServiceResponse<bool>> AnyAsync(string? filter)
    {
        return _contactRepository.AnyAsync(filter);
    }

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
    {
        return _contactRepository.AnyAsync(filterDescriptors);
    }

    /// <summary>
    /// Used by the single-entity reads; it does the same as the delegate overload with
    /// EntityToModel into a new TListDto.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<ContactEntity> response)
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
    /// Because map is applied only to non-null Data, it never receives null.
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
            Data = response.Data is not null ? map(response.Data) : default
        };
    }

    /// <summary>
    /// For a payload that is already built: dto becomes Data only if the source response had Data,
    /// otherwise Data is default.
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
            Data = response.Data is not null ? dto : default
        };
    }
}
