/*
 * Maps between province DTOs and ProvinceEntity and passes the work to IProvinceRepository,
 * returning every result as a ServiceResponse whose status, message, details and exception are
 * copied from the repository response. Entities become DTOs through EntityToModel on a fresh DTO,
 * and DTOs become entities through ModelToEntity. The queries that take an expression predicate
 * load the whole list through GetAllAsync or ReadAllAsync and filter it in memory. The non-generic
 * subclass fixes the three DTO types and adds a query for usable provinces.
 */
using System.Linq.Expressions;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Provinces;
using Obmerio.ZalnoRen.Lite.Location.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Location.Application.Provinces;

/// <summary>
/// The new() constraints let the class create empty DTO instances for EntityToModel to fill.
/// </summary>
public class ProvinceAppService<TCreateDto, TUpdateDto, TListDto>
    : IProvinceAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{

    #region Public Constructors

    public ProvinceAppService(IProvinceRepository provinceRepository)
    {
        this.provinceRepository = provinceRepository;
    }

    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        var response = await provinceRepository.GetByIdAsync(id);

        return Map(response);
    }

    /// <summary>
    /// This uses the repository's ReadByIdAsync rather than GetByIdAsync, but the DTO mapping is
    /// the same.
    /// </summary>
    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        ServiceResponse<Domain.Entities.ProvinceEntity> response =
            await provinceRepository.ReadByIdAsync(id);

        return Map(response);
    }

    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // ModelToEntity fills a new entity, and the value it returns is what gets added.
        Domain.Entities.ProvinceEntity entitiy = dto.ModelToEntity(new Domain.Entities.ProvinceEntity());

        ServiceResponse<Domain.Entities.ProvinceEntity> response = await provinceRepository.AddAsync(entitiy, autoSave);

        // A null Data leaves responseDto null, and Map then returns default Data anyway.
        TCreateDto responseDto = response.Data?.EntityToModel(new TCreateDto());

        return Map(response, responseDto);
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Select is deferred, so each DTO is turned into a new entity only when the repository
        // enumerates the sequence.
        var entities = dtos.Select(d => d.ModelToEntity(new Domain.Entities.ProvinceEntity()));

        ServiceResponse<List<Domain.Entities.ProvinceEntity>> response = await provinceRepository.AddManyAsync(entities, autoSave);

        var responseDto = response.Data?.Select(e => e.EntityToModel(new TCreateDto())).ToList();

        return Map(response, responseDto);
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // The stored entity is loaded first so that the dto's values are written onto it instead
        // of onto a blank entity.
        ServiceResponse<Domain.Entities.ProvinceEntity> currentResponse = await provinceRepository.GetByIdAsync(id);

        // For a missing id, Data is null, so the result has null Data and keeps the repository's
        // IsSuccess and message.
        if (!currentResponse.IsSuccess || currentResponse.Data == null)
            return Map(currentResponse, dto);

        // ModelToEntity changes currentResponse.Data in place, so its return value is not needed.
        dto.ModelToEntity(currentResponse.Data);

        ServiceResponse<Domain.Entities.ProvinceEntity> response = await provinceRepository.UpdateAsync(id, currentResponse.Data, autoSave);

        TUpdateDto responseDto = response.Data?.EntityToModel(new TUpdateDto());

        return Map(response, responseDto);
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Unlike UpdateAsync, this builds new entities straight from the DTOs and does not load
        // the stored rows first.
        var entities = dtos.Select(d => d.ModelToEntity(new Domain.Entities.ProvinceEntity()));

        ServiceResponse<List<Domain.Entities.ProvinceEntity>> response = await provinceRepository.UpdateManyAsync(entities, autoSave);

        var responseDto = response.Data?.Select(e => e.EntityToModel(new TUpdateDto())).ToList();

        return Map(response, responseDto);
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        return provinceRepository.DeleteAsync(id, autoSave);
    }

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return provinceRepository.DeleteManyAsync(ids, autoSave);
    }

    /// <summary>
    /// All provinces are fetched and the compiled predicate runs in memory. If the fetch yields
    /// null Data, Map returns default, so the answer is false.
    /// </summary>
    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        ServiceResponse<List<TListDto>> provincesResponse = await GetAllAsync();

        return Map(provincesResponse, provinces => provinces.Any(predicate.Compile()));
    }

    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        ServiceResponse<List<TListDto>> provincesResponse = await GetAllAsync();

        // AsQueryable over a List runs in memory, and the result is null when nothing matches.
        return Map(provincesResponse, provinces => provinces.AsQueryable().FirstOrDefault(predicate));
    }

    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        ServiceResponse<List<Domain.Entities.ProvinceEntity>> response = await provinceRepository.GetAllAsync();

        return Map(response, provinces => provinces.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        ServiceResponse<List<Domain.Entities.ProvinceEntity>> response = await provinceRepository.ReadAllAsync();

        return Map(response, provinces => provinces.Select(e => e.EntityToModel(new TListDto())).ToList());
    }

    /// <summary>
    /// The repository's DataSourceResult.Data must contain ProvinceEntity items, because the cast
    /// on the mapping line expects IEnumerable&lt;ProvinceEntity&gt;. Total is passed through
    /// unchanged, so paging counts still refer to the repository query.
    /// </summary>
    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);

        ServiceResponse<DataSourceResult> response = await provinceRepository.GetListAsync(dataSourceRequest);

        ServiceResponse<DataSourceResult> convertedResponse = new()
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data == null ? null! : new DataSourceResult
            {
                Data = ((IEnumerable<Domain.Entities.ProvinceEntity>)response.Data.Data).Select(e => e.EntityToModel(new TListDto())).ToList(),
                Total = response.Data.Total
            }
        };

        return convertedResponse;
    }

    /// <summary>
    /// Same in-memory filtering as AnyAsync, but this one returns every DTO that matches.
    /// </summary>
    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        ServiceResponse<List<TListDto>> provincesResponse = await GetAllAsync();

        return Map(provincesResponse, provinces => provinces.AsQueryable().Where(predicate).ToList());
    }

    /// <summary>
    /// Same as the predicate overload of GetListAsync, except that it reads from ReadAllAsync.
    /// </summary>
    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        ServiceResponse<List<TListDto>> provincesResponse = await ReadAllAsync();

        return Map(provincesResponse, provinces => provinces.AsQueryable().Where(predicate).ToList());
    }

    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return provinceRepository.AnyAsync();
    }

    public Task<ServiceResponse<int>> CountAsync()
    {
        return provinceRepository.CountAsync();
    }

    /// <summary>
    /// The filter string goes to the repository untouched, and no parsing happens here.
    /// </summary>
    public Task<ServiceResponse<bool>> AnyAsync(string filter)
    {
        return provinceRepository.AnyAsync(filter);
    }

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
    {
        return provinceRepository.AnyAsync(filterDescriptors);
    }

    #endregion Public Constructors


    #region Fields
    /// <summary>
    /// Set only in the constructor, and every repository call in this class goes through it.
    /// </summary>
    private IProvinceRepository provinceRepository;
    #endregion Fields

    #region Private Methods

    /// <summary>
    /// Single-entity mapping: the status fields are copied, and a new TListDto is created only when
    /// Data is non-null.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<Domain.Entities.ProvinceEntity> response)
    {
        return new ServiceResponse<TListDto>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data != null ? response.Data.EntityToModel(new TListDto()) : default!
        };
    }

    /// <summary>
    /// map runs only when Data is non-null, so callers' lambdas can use the list without a null
    /// check.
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
            Data = response.Data != null ? map(response.Data) : default!
        };
    }

    /// <summary>
    /// dto is returned only if the source Data is non-null, which ties the result's presence to the
    /// repository's. For example, a failed add with null Data returns null even when the dto itself
    /// is set.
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
            Data = response.Data != null ? dto : default!
        };
    }

    #endregion Private Methods

}

/// <summary>
/// Closes the generic service over CreateProvinceInput, UpdateProvinceInput and ProvinceDto, and
/// this is the type the module binds to IProvinceAppService.
/// </summary>
public class ProvinceAppService
    : ProvinceAppService<CreateProvinceInput, UpdateProvinceInput, ProvinceDto>,
    IProvinceAppService
{
    /// <summary>
    /// Holds its own copy because the base class field is private.
    /// </summary>
    private readonly IProvinceRepository provinceRepository;

    public ProvinceAppService(IProvinceRepository provinceRepository)
        : base(provinceRepository)
    {
        this.provinceRepository = provinceRepository;
    }

    /// <summary>
    /// The repository returns a bare list, so IsSuccess is always true and a null list becomes an
    /// empty one. For example, a null result gives Data = [] with IsSuccess = true.
    /// </summary>
    public async Task<ServiceResponse<List<ProvinceDto>>> GetUsableProvincesAsync()
    {
        List<Domain.Entities.ProvinceEntity>? provinces = await provinceRepository.GetUsableProvincesAsync();

        ServiceResponse<List<ProvinceDto>> response = new()
        {
            IsSuccess = true,
            Data = provinces?.Select(e => e.EntityToModel(new ProvinceDto())).ToList() ?? []
        };

        return response;
    }
}
