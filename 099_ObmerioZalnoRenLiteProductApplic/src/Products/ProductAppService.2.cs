/*
 * Adapts a product repository to a generic application-service contract that works with separate
 * create, update and list DTO types. Each method converts DTOs to `ProductEntity` with
 * `ModelToEntity`, calls the repository, and converts results back with `EntityToModel`. The
 * private `Map` overloads copy the repository's status fields (`IsSuccess`, `Message`,
 * `MessageKey`, `Details`, `Exception`) into a response of the DTO type. They set `Data` only when
 * the source `Data` is non-null. Queries that take a DTO predicate load every product through
 * `GetAllAsync` or `ReadAllAsync` and filter the mapped list in memory.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Products
{
    public class ProductAppService<TCreateDto, TUpdateDto, TListDto>(
        IProductRepository repository) :
        IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
        where TCreateDto : ValidatableDto<Guid>, new()
        where TUpdateDto : ValidatableDto<Guid>, new()
        where TListDto : ValidatableDto<Guid>, new()
    {
        public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
            => Map(await repository.GetByIdAsync(id));

        public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
            => Map(await repository.ReadByIdAsync(id));

        public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dto);
            // A new entity is filled from `dto`, and the saved entity is mapped into a fresh
            // `TCreateDto`, so the caller gets back the repository's copy rather than its own
            // input object.
            return Map(await repository.AddAsync(dto.ModelToEntity<TCreateDto, ProductEntity>(new()), autoSave), 
                (entity) => entity.EntityToModel<TCreateDto, ProductEntity>(new()));
        }

        public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dtos);
            var response = await repository.AddManyAsync(dtos.Select(d => d.ModelToEntity<TCreateDto, ProductEntity>(new())), autoSave);
            // `Map(response, dtoList)` attaches the converted list only when `response.Data` is
            // non-null; otherwise the result keeps the repository's status with null `Data`.
            var dtoList = response.Data!.Select(e => e.EntityToModel<TCreateDto, ProductEntity>(new())).ToList();
            return Map(response, dtoList);
        }

        public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dto);
            // The stored entity is loaded first and the dto is written onto it, instead of a new
            // entity, before it is passed to the repository's update.
            var entityResponse = await repository.GetByIdAsync(id);
            if (!entityResponse.IsSuccess || entityResponse.Data == null)
            {
                // When the lookup fails or finds nothing, its status is returned. Because
                // `entityResponse.Data` is null for a missing product, the result `Data` is null
                // rather than the dto.
                return Map(entityResponse, dto);
            }
            dto.ModelToEntity<TUpdateDto, ProductEntity>(entityResponse.Data);
            return Map(await repository.UpdateAsync(id, entityResponse.Data, autoSave), (entity) => entity.EntityToModel<TUpdateDto, ProductEntity>(new()));
        }

        public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dtos);
            // Unlike `UpdateAsync`, each dto becomes a new entity with no prior lookup.
            var response = await repository.UpdateManyAsync(dtos.Select(d => d.ModelToEntity<TUpdateDto, ProductEntity>(new())), autoSave);
            var dtoList = response.Data!.Select(e => e.EntityToModel<TUpdateDto, ProductEntity>(new())).ToList();
            return Map(response, dtoList);
        }

        public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true) => repository.DeleteAsync(id, autoSave);

        public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true) => repository.DeleteManyAsync(ids, autoSave);

        public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate);
            // Every product is loaded and mapped to `TListDto`, then the compiled predicate runs
            // in memory. If `GetAllAsync` yields null `Data`, the lambda is skipped and `Data` is
            // `false`.
            var response = await GetAllAsync();
            return Map(response, (list) => list.Any(predicate.Compile()));
        }

        public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate);
            var response = await GetAllAsync();
            // The search runs over the in-memory list, and no match yields null `Data`.
            return Map(response, (list) => list.AsQueryable().FirstOrDefault(predicate));
        }

        /// <summary>
        /// Each entity is mapped into its own new `TListDto`. `ReadAllAsync` below does the same
        /// over the repository's `ReadAllAsync`.
        /// </summary>
        public async Task<ServiceResponse<List<TListDto>>> GetAllAsync() => Map(await repository.GetAllAsync(), (list) => list.Select(e => e.EntityToModel<TListDto, ProductEntity>(new())).ToList());

        public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync() => Map(await repository.ReadAllAsync(), (list) => list.Select(e => e.EntityToModel<TListDto, ProductEntity>(new())).ToList());

        public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
        {
            ArgumentNullException.ThrowIfNull(dataSourceRequest);
            var response = await repository.GetListAsync(dataSourceRequest);
            // Built by hand because `DataSourceResult.Data` is untyped. The items are cast to
            // `IEnumerable<ProductEntity>`, so the repository must return product entities there.
            // `Total` is copied unchanged so paging counts stay as the repository computed them.
            return new()
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception,
                Data = response.Data == null ? null : new()
                {
                    Data = (((IEnumerable<ProductEntity>)response.Data.Data!).Select(e => e.EntityToModel<TListDto, ProductEntity>(new())).ToList()),
                    Total = response.Data.Total
                }
            };
        }

        public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate);
            var response = await GetAllAsync();
            // Filtering happens after the full list is loaded and mapped, not in the repository
            // query.
            return Map(response, (list) => list.AsQueryable().Where(predicate).ToList());
        }

        public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate);
            // Same as the predicate `GetListAsync`, but built on `ReadAllAsync`.
            var response = await ReadAllAsync();
            return Map(response, (list) => list.AsQueryable().Where(predicate).ToList());
        }

        public Task<ServiceResponse<bool>> AnyAsync() => repository.AnyAsync();

        public Task<ServiceResponse<int>> CountAsync() => repository.CountAsync();

        /// <summary>
        /// The filter string is passed to the repository unchanged.
        /// </summary>
        public Task<ServiceResponse<bool>> AnyAsync(string filter) => repository.AnyAsync(filter);

        public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors) => repository.AnyAsync(filterDescriptors);
        /// <summary>
        /// Single-entity form, which maps a found product to a new `TListDto` and leaves `Data` at
        /// default when none is returned.
        /// </summary>
        private static ServiceResponse<TListDto> Map(ServiceResponse<ProductEntity> response) => new()
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data != null ? response.Data.EntityToModel<TListDto, ProductEntity>(new()) : default
        };
        /// <summary>
        /// `map` runs only when `Data` is non-null, so a failed `GetAllAsync` yields a null list
        /// rather than an empty one.
        /// </summary>
        private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, Func<TSource, TResult> map) => new()
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data != null ? map(response.Data) : default
        };
        /// <summary>
        /// The source `Data` is used only as a presence check. When present, the supplied dto is
        /// returned in its place; otherwise `Data` is default.
        /// </summary>
        private static ServiceResponse<TResult> Map<TSource,TResult>(ServiceResponse<TSource> response, TResult dto) => new()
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
