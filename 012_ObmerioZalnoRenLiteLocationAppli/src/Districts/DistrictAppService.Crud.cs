/*
 * Maps between district DTO types and DistrictEntity around an IDistrictRepository, so callers
 * work only with DTOs. Create and update methods turn DTOs into entities with ModelToEntity, call
 * the repository, then convert returned entities back with EntityToModel. The private Map
 * overloads copy IsSuccess, Message, MessageKey, Details and Exception from each repository
 * response and replace Data with mapped values. Predicate queries load every district through
 * GetAllAsync or ReadAllAsync and filter the mapped DTOs in memory. The repository is the only
 * state the methods share.
 */
using System.Linq.Expressions;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Districts;
using Obmerio.ZalnoRen.Lite.Location.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Location.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Location.Application.Districts;

/// <summary>
/// The new() constraints let every mapping step create a fresh DTO instance for EntityToModel to
/// fill.
/// </summary>
public class DistrictAppService<TCreateDto, TUpdateDto, TListDto> : IDistrictAppService<TCreateDto, TUpdateDto, TListDto, Guid> where TCreateDto : ValidatableDto<Guid>, new() where TUpdateDto : ValidatableDto<Guid>, new() where TListDto : ValidatableDto<Guid>, new()
{
    private IDistrictRepository _districtRepository;

    public DistrictAppService(IDistrictRepository districtRepository)
    {
        _districtRepository = districtRepository;
    }

    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        // A missing entity gives a response whose Data is null, with the repository's status and
        // message kept.
        return Map(await _districtRepository.GetByIdAsync(id));
    }

    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        return Map(await _districtRepository.ReadByIdAsync(id));
    }

    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        var response = await _districtRepository.AddAsync(
            dto.ModelToEntity(new DistrictEntity()),
            autoSave
        );

        // Mapping runs before the success check; a failed save has no entity and gives no data.
        var mappedDto = response.Data?.EntityToModel(new TCreateDto());
        // The third Map overload keeps mappedDto only when response.Data is non-null, so a failed
        // insert returns null Data.
        return Map(response, mappedDto);
    }

    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        var response = await _districtRepository.AddManyAsync(
            dtos.Select(d => d.ModelToEntity(new DistrictEntity())),
            autoSave
        );

        var mappedDtos = response.Data?
            .Select(e => e.EntityToModel(new TCreateDto()))
            .ToList();

        return Map(response, mappedDtos);
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // Loads the stored entity first so the DTO is copied onto it rather than onto a blank
        // entity.
        var getResponse = await _districtRepository.GetByIdAsync(id);
        if (!getResponse.IsSuccess || getResponse.Data == null)
        {
            // If the lookup fails but still carries Data, the caller's own dto is returned as
            // Data; if Data is null, Data stays null.
            return Map(getResponse, dto);
        }

        // ModelToEntity changes the loaded entity in place; its return value is not needed.
        dto.ModelToEntity(getResponse.Data);

        var updateResponse = await _districtRepository.UpdateAsync(id, getResponse.Data, autoSave);
        var mappedDto = updateResponse.Data?.EntityToModel(new TUpdateDto());

        return Map(updateResponse, mappedDto);
    }

    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Unlike UpdateAsync, nothing is loaded first: each DTO is copied onto a new entity before
        // the repository update.
        var response = await _districtRepository.UpdateManyAsync(
            dtos.Select(d => d.ModelToEntity(new DistrictEntity())),
            autoSave
        );

        var mappedDtos = response.Data?
            .Select(e => e.EntityToModel(new TUpdateDto()))
            .ToList();

        return Map(response, mappedDtos);
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        return _districtRepository.DeleteAsync(id, autoSave);
    }

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return _districtRepository.DeleteManyAsync(ids, autoSave);
    }

    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // Maps all districts, compiles the expression and tests it in memory; when GetAllAsync
        // returns null Data, the result's Data is false, the default for bool.
        return Map(
            await GetAllAsync(),
            districts => districts.Any(predicate.Compile())
        );
    }

    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        return Map(
            await GetAllAsync(),
            districts => districts.AsQueryable().FirstOrDefault(predicate)
        );
    }

    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        return Map(
            await _districtRepository.GetAllAsync(),
            districts => districts.Select(e => e.EntityToModel(new TListDto())).ToList()
        );
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        return Map(
            await _districtRepository.ReadAllAsync(),
            districts => districts.Select(e => e.EntityToModel(new TListDto())).ToList()
        );
    }

    public async Task<ServiceResponse<Telerik.DataSource.DataSourceResult>> GetListAsync(Telerik.DataSource.DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);
        // The repository's page items must be DistrictEntity objects, because the cast below
        // throws on any other element type.
        var repositoryResult = await _districtRepository.GetListAsync(dataSourceRequest);

        var response = new ServiceResponse<Telerik.DataSource.DataSourceResult>
        {
            IsSuccess = repositoryResult.IsSuccess,
            Message = repositoryResult.Message,
            MessageKey = repositoryResult.MessageKey,
            Details = repositoryResult.Details,
            Exception = repositoryResult.Exception,
            Data = repositoryResult.Data == null ? null : new Telerik.DataSource.DataSourceResult
            {
                Data = ((IEnumerable<DistrictEntity>)repositoryResult.Data.Data).Select(e => e.EntityToModel(new TListDto())).ToList(),
                Total = repositoryResult.Data.Total
            }
        };

        return response;
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // Filtering happens after every district has been loaded and mapped, not in the repository
        // query.
        return Map(
            await GetAllAsync(),
            districts => districts.AsQueryable().Where(predicate).ToList()
        );
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // Same in-memory filtering as GetListAsync, but over ReadAllAsync results.
        return Map(
            await ReadAllAsync(),
            districts => districts.AsQueryable().Where(predicate).ToList()
        );
    }

    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return _districtRepository.AnyAsync();
    }

    public Task<ServiceResponse<int>> CountAsync()
    {
        return _districtRepository.CountAsync();
    }

    public Task<ServiceResponse<bool>> AnyAsync(string filter)
    {
        // The filter string is passed through unchanged; its syntax is set by the repository.
        return _districtRepository.AnyAsync(filter);
    }

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<Telerik.DataSource.IFilterDescriptor> filterDescriptors)
    {
        return _districtRepository.AnyAsync(filterDescriptors);
    }

    private static ServiceResponse<TListDto> Map(ServiceResponse<DistrictEntity> response)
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
    /// map is called only when Data is non-null, so mapping delegates never receive null.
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
            Data = response.Data == null ? default : map(response.Data)
        };
    }

    /// <summary>
    /// dto is returned only when the source response has Data; the source data itself is not
    /// inspected further.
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
            Data = response.Data == null ? default : dto
        };
    }
}
