/*
 * Application-layer service for case definitions that forwards each call to
 * ICaseDefinitionRepository and converts between CaseDefinitionEntity and DTOs with ModelToEntity
 * and EntityToModel. The generic class carries create, read, update, delete and query operations,
 * while the non-generic class fixes the three DTO types and adds a date-ranged detail list built
 * from report rows. Each repository ServiceResponse is rebuilt by copying its status, message and
 * exception fields unchanged and converting only Data. Predicate queries load every row first and
 * filter the mapped DTOs in memory.
 */
namespace Obmerio.ZalnoRen.Lite.Case.Application.CaseDefinitions;

using Autofac;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseDefinitions;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Telerik.DataSource;


public class CaseDefinitionAppService :
    CaseDefinitionAppService<CreateCaseDefinitionInput, UpdateCaseDefinitionInput, CaseDefinitionDto>,
    ICaseDefinitionAppService
{
    /// <summary>
    /// Kept here as well because the base class stores the same repository in a private field this
    /// class cannot reach.
    /// </summary>
    private readonly ICaseDefinitionRepository caseDefinitionRepository;

    public CaseDefinitionAppService(ICaseDefinitionRepository caseDefinitionRepository)
        : base(caseDefinitionRepository)
    {
        this.caseDefinitionRepository = caseDefinitionRepository;
    }

    /// <summary>
    /// Passes the paging request, optional date bounds and zeroFilter to the repository, then
    /// expects every returned row to be a ListOfCaseDefinition; Cast throws InvalidCastException on
    /// any other row type. Total is copied as reported, not recounted from the mapped rows.
    /// </summary>
    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest, DateTime? startDate, DateTime? endDate, bool zeroFilter = false)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);

        var serviceResponse = await caseDefinitionRepository.GetDetailListAsync(dataSourceRequest, startDate, endDate, zeroFilter);

        return new ServiceResponse<DataSourceResult>
        {
            IsSuccess = serviceResponse.IsSuccess,
            Message = serviceResponse.Message,
            MessageKey = serviceResponse.MessageKey,
            Details = serviceResponse.Details,
            Exception = serviceResponse.Exception,
            Data = serviceResponse.Data is null ? null : new()
            {
                Data = serviceResponse.Data.Data
                .Cast<Domain.ReportModels.ListOfCaseDefinition>()
                .Select(e => e.EntityToModel(new CaseDefinitionDto()))
                .ToList(),
                Total = serviceResponse.Data.Total
            }
        };
    }
}

/// <summary>
/// Each DTO type needs a parameterless constructor because every mapping creates a fresh instance
/// through Activator.CreateInstance and fills it from an entity.
/// </summary>
public class CaseDefinitionAppService<TCreateDto, TUpdateDto, TListDto> :
    IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    private ICaseDefinitionRepository repository;


    public CaseDefinitionAppService(ICaseDefinitionRepository caseDefinitionRepository)
    {
        repository = caseDefinitionRepository;
    }

    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        var serviceResponse = await repository.GetByIdAsync(id);
        // A found entity becomes a new TListDto; when none is returned Data stays default while
        // the status fields still carry the outcome.
        return Map(serviceResponse);
    }

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        var serviceResponse = await repository.ReadByIdAsync(id);
        return Map(serviceResponse);
    }

    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        var entity = dto.ModelToEntity(new CaseDefinitionEntity());
        var serviceResponse = await repository.AddAsync(entity, autoSave);

        // The entity returned by the repository is mapped back, not the input dto, so the caller
        // sees what the repository reports.
        return Map(serviceResponse, entity =>
        {
            return entity.EntityToModel(Activator.CreateInstance<TCreateDto>());
        });
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Select is deferred, so ModelToEntity runs for each DTO only when the repository
        // enumerates the sequence.
        var entities = dtos.Select(d => d.ModelToEntity(new CaseDefinitionEntity()));
        var serviceResponse = await repository.AddManyAsync(entities, autoSave);

        return Map(serviceResponse, entities =>
        {
            return entities.Select(e => e.EntityToModel(Activator.CreateInstance<TCreateDto>())).ToList();
        });
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // The stored entity is loaded first so the DTO is written onto it rather than onto a new
        // entity.
        var getEntityServiceResponse = await repository.GetByIdAsync(id);

        // No update is attempted here; with Data null the result keeps the lookup's status and
        // null Data, and for a failed lookup that still returned an entity, Data is the unchanged
        // input dto.
        if (!getEntityServiceResponse.IsSuccess || getEntityServiceResponse.Data is null)
        {
            return Map(getEntityServiceResponse, dto);
        }


        // The return value is not used; the object passed to UpdateAsync is the same loaded entity
        // given to ModelToEntity.
        dto.ModelToEntity(getEntityServiceResponse.Data);
        var serviceResponse = await repository.UpdateAsync(id, getEntityServiceResponse.Data, autoSave);

        return Map(serviceResponse, entity =>
        {
            return entity.EntityToModel(Activator.CreateInstance<TUpdateDto>());
        });
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Unlike UpdateAsync, stored rows are not loaded: each entity is built from a new
        // CaseDefinitionEntity and its DTO.
        var entities = dtos.Select(d => d.ModelToEntity(new CaseDefinitionEntity()));
        var serviceResponse = await repository.UpdateManyAsync(entities, autoSave);

        return Map(serviceResponse, entities =>
        {
            return entities.Select(e => e.EntityToModel(Activator.CreateInstance<TUpdateDto>())).ToList();
        });
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        return repository.DeleteAsync(id, autoSave);
    }

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return repository.DeleteManyAsync(ids, autoSave);
    }

    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // The predicate targets DTOs, so every row is loaded and mapped before Any runs; with 500
        // stored rows all 500 become TListDto instances even if the first one matches.
        var serviceResponse = await GetAllAsync();

        return Map(serviceResponse, caseDefinitions =>
        {
            return caseDefinitions.Any(predicate.Compile());
        });

    }

    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        var serviceResponse = await GetAllAsync();

        return Map(serviceResponse, caseDefinitions =>
        {
            // AsQueryable over the in-memory list lets the expression be applied as given; with no
            // match Data is null, the same as when loading returned no list.
            return caseDefinitions.AsQueryable().FirstOrDefault(predicate);
        });
    }

    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        var serviceResponse = await repository.GetAllAsync();

        return Map(serviceResponse, caseDefinitions =>
        {
            return caseDefinitions.Select(e => e.EntityToModel(Activator.CreateInstance<TListDto>())).ToList();
        });
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        var serviceResponse = await repository.ReadAllAsync();

        return Map(serviceResponse, caseDefinitions =>
        {
            return caseDefinitions.Select(e => e.EntityToModel(Activator.CreateInstance<TListDto>())).ToList();
        });
    }

    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);

        var serviceResponse = await repository.GetListAsync(dataSourceRequest);

        return new ServiceResponse<DataSourceResult>
        {
            IsSuccess = serviceResponse.IsSuccess,
            Message = serviceResponse.Message,
            MessageKey = serviceResponse.MessageKey,
            Details = serviceResponse.Details,
            Exception = serviceResponse.Exception,
            Data = serviceResponse.Data is null ? null : new()
            {
                Data = ((IEnumerable<CaseDefinitionEntity>)serviceResponse.Data.Data).Select(e => e.EntityToModel(Activator.CreateInstance<TListDto>())).ToList(),
                Total = serviceResponse.Data.Total
            }
        };
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // Same in-memory approach as AnyAsync: all rows come from GetAllAsync and the filter runs
        // on the mapped DTOs.
        var serviceResponse = await GetAllAsync();

        return Map(serviceResponse, caseDefinitions =>
        {
            return caseDefinitions.AsQueryable().Where(predicate).ToList();
        });
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // Draws from ReadAllAsync instead of GetAllAsync, matching the Read/Get split of the id
        // lookups.
        var serviceResponse = await ReadAllAsync();

        return Map(serviceResponse, caseDefinitions =>
        {
            return caseDefinitions.AsQueryable().Where(predicate).ToList();
        });
    }

    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return repository.AnyAsync();
    }

    public Task<ServiceResponse<int>> CountAsync()
    {
        return repository.CountAsync();
    }

    /// <summary>
    /// The filter string and descriptors are evaluated by the repository, not over mapped DTOs
    /// here.
    /// </summary>
    public Task<ServiceResponse<bool>> AnyAsync(string filter)
    {
        return repository.AnyAsync(filter);
    }

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
    {
        return repository.AnyAsync(filterDescriptors);
    }

    /// <summary>
    /// Used by the id lookups; it always yields a TListDto whichever call made the request.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<CaseDefinitionEntity> response)
    {
        return new ServiceResponse<TListDto>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null ? default! : response.Data.EntityToModel(Activator.CreateInstance<TListDto>())
        };
    }

    /// <summary>
    /// Status fields pass through untouched and map runs only when Data is non-null, so map never
    /// receives null.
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
            Data = response.Data is null ? default! : map(response.Data)
        };
    }

    /// <summary>
    /// Used when UpdateAsync stops before saving: the given dto becomes Data only if the source
    /// response has non-null Data, otherwise Data is default.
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
            Data = response.Data is null ? default! : dto
        };
    }
}
