/*
 * Generic application service for product groups that converts caller DTOs into ProductGroupEntity
 * instances for the repository and converts returned entities back into the create, update or list
 * DTO types. Each method awaits a repository call and passes its ServiceResponse through a Map
 * helper. Map copies the success flag, message, message key, details and exception, and converts
 * Data only when it is non-null. Predicate queries load the full list through GetAllAsync or
 * ReadAllAsync and filter the mapped DTOs in memory. Delete, count and filter checks forward
 * straight to the repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductGroups;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Product.Application.ProductGroups;

/// <summary>
/// Application service implementation for ProductGroupEntity
/// Provides create, update, delete and query operations for ProductGroupEntity records
/// </summary>
public class ProductGroupAppService<TCreateDto, TUpdateDto, TListDto> : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    /// <summary>
    /// Repository supplied by the constructor; every operation goes through it, and the class keeps
    /// no other state.
    /// </summary>
    private IProductGroupRepository repository;

    public ProductGroupAppService(IProductGroupRepository repository)
    {
        this.repository = repository;
    }

    #region Single

    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        var entity = await repository.GetByIdAsync(id);
        // The single-entity Map overload returns Data as null when no entity came back, keeping
        // the repository's status fields.
        return Map(entity);
    }
    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        var entity = await repository.ReadByIdAsync(id);
        return Map(entity);
    }

    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto, nameof(dto));

        var entityToAdd = dto.ModelToEntity(new ProductGroupEntity());
        var response = await repository.AddAsync(entityToAdd, autoSave);

        // The entity returned by the repository is converted, not the input DTO, so the result
        // reflects what the repository handed back after the add.
        return Map(response, entity => entity.EntityToModel(new TCreateDto()));
    }
    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos, nameof(dtos));

        // Select is lazy, so each DTO is converted only when the repository enumerates the
        // sequence.
        var entitiesToAdd = dtos.Select(d => d.ModelToEntity(new ProductGroupEntity()));
        var response = await repository.AddManyAsync(entitiesToAdd, autoSave);

        var models = response.Data.Select(e => e.EntityToModel(new TCreateDto()));

        // This Map overload attaches the converted list only when the repository response holds
        // data.
        return Map(response, models.ToList());
    }

    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto, nameof(dto));

        // The stored entity is loaded first and the DTO is written onto it, so the update applies
        // to the existing record rather than to a fresh entity.
        var existingResponse = await repository.GetByIdAsync(id);
        if (!existingResponse.IsSuccess || existingResponse.Data == null)
        {
            // If the record is missing, Data comes back null. If the load failed but still
            // returned an entity, Data is the caller's own unsaved DTO. The failure status is
            // copied in both cases.
            return Map(existingResponse, dto);
        }

        dto.ModelToEntity(existingResponse.Data);
        var response = await repository.UpdateAsync(id, existingResponse.Data, autoSave);

        return Map(response, entity => entity.EntityToModel(new TUpdateDto()));
    }
    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos, nameof(dtos));

        // Unlike UpdateAsync, no stored records are loaded here; each DTO is converted into a new
        // entity and passed to the repository as is.
        var entities = dtos.Select(d => d.ModelToEntity(new ProductGroupEntity()));
        var response = await repository.UpdateManyAsync(entities, autoSave);

        var updated = response.Data.Select(e => e.EntityToModel(new TUpdateDto()));

        return Map(response, updated.ToList());
    }

    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
        => repository.DeleteAsync(id, autoSave);
    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
        => repository.DeleteManyAsync(ids, autoSave);

    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));

        // Every group is loaded and mapped before the predicate is tested in memory, so the cost
        // grows with the number of groups.
        var all = await GetAllAsync();
        return Map(all, list => list.Any(predicate.Compile()));
    }
    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));

        var all = await GetAllAsync();
        // AsQueryable lets the expression be used directly against the in-memory list; Data is the
        // first match, or null when nothing matches.
        return Map(all, list => list.AsQueryable().FirstOrDefault(predicate));
    }

    #endregion
    #region List


    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        var response = await repository.GetAllAsync();

        return Map(
            response,
            list => list
                .Select(e => e.EntityToModel(new TListDto()))
                .ToList()
        );
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        var response = await repository.ReadAllAsync();

        return Map(
            response,
            list => list
                .Select(e => e.EntityToModel(new TListDto()))
                .ToList()
        );
    }

    /// <summary>
    /// The response is built by hand because the repository result holds untyped rows that must be
    /// cast before mapping.
    /// </summary>
    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest, nameof(dataSourceRequest));

        var response = await repository.GetListAsync(dataSourceRequest);

        var final = new ServiceResponse<DataSourceResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception
        };

        if (response.Data != null)
        {
            // Every row must be a ProductGroupEntity or the cast throws. Total is copied
            // unchanged, so a page of 20 mapped rows still reports the repository's Total of, say,
            // 120.
            final.Data = new DataSourceResult
            {
                Data = ((IEnumerable<ProductGroupEntity>)response.Data.Data).Select(e => e.EntityToModel(new TListDto())).ToList(),
                Total = response.Data.Total
            };
        }
        else
        {
            final.Data = null;
        }

        return final;
    }

    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));

        // The filter runs after GetAllAsync has mapped every group, so the predicate tests DTO
        // properties, not entity columns.
        var response = await GetAllAsync();

        return Map(response, list =>
            list.AsQueryable()
                .Where(predicate)
                .ToList()
        );
    }

    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));

        // Filters in memory the same way as GetListAsync, but takes its rows from ReadAllAsync.
        var response = await this.ReadAllAsync();

        return Map(response, list =>
            list.AsQueryable()
                .Where(predicate)
                .ToList()
        );
    }

    /// <summary>
    /// These existence and count checks forward to the repository unchanged, without loading or
    /// mapping any rows.
    /// </summary>
    public Task<ServiceResponse<bool>> AnyAsync()
        => repository.AnyAsync();
    public Task<ServiceResponse<int>> CountAsync()
        => repository.CountAsync();
    public Task<ServiceResponse<bool>> AnyAsync(string filter)
        => repository.AnyAsync(filter);
    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
        => repository.AnyAsync(filterDescriptors);

    #endregion

    #region Helpers

    private static ServiceResponse<TListDto> Map(ServiceResponse<ProductGroupEntity> response)
        => new ServiceResponse<TListDto>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data == null
                ? default
                : response.Data.EntityToModel(new TListDto())
        };

    /// <summary>
    /// The status fields are always copied. map runs only when Data is non-null; otherwise Data is
    /// the default for TResult, which is null for lists and DTOs.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, Func<TSource, TResult> map)
        => new ServiceResponse<TResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data == null
                ? default
                : map(response.Data)
        };

    /// <summary>
    /// The supplied value becomes Data only when the source response has data, and it is never
    /// derived from response.Data.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, TResult dto)
        => new ServiceResponse<TResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data == null
                ? default
                : dto
        };

    #endregion


}
