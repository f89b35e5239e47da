/*
 * Turns DTOs into CustomerActivityEntity instances, sends create, read, update and delete calls to
 * the ICustomerActivityRepository, and turns the results back into DTOs. Every repository call
 * returns a ServiceResponse, and the private Map helpers copy its success flag, message, message
 * key, details and exception into a new response for the caller. The Data of that new response is
 * converted only when the repository returned data; otherwise it is left at its default. The
 * predicate queries first load the whole set through GetAllAsync or ReadAllAsync, then filter the
 * mapped DTOs in memory. Counts, deletes and filter-based existence checks go straight to the
 * repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

using Obmerio.Core.Extensions;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;

using Telerik.DataSource;
using Telerik.DataSource.Extensions;

using Autofac;

using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerActivities;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.CustomerActivities
{
    /// <summary>
    /// The new() constraints let every method create an empty DTO as the target of EntityToModel.
    /// </summary>
    public class CustomerActivityAppService<TCreateDto, TUpdateDto, TListDto> : IAppService<TCreateDto, TUpdateDto, TListDto, System.Guid>
      where TCreateDto : ValidatableDto<System.Guid>, new()
      where TUpdateDto : ValidatableDto<System.Guid>, new()
      where TListDto : ValidatableDto<System.Guid>, new()
    {
        /// <summary>
        /// All data access in this service goes through this single repository, supplied by the
        /// constructor.
        /// </summary>
        private readonly ICustomerActivityRepository _customerRepository;

        public CustomerActivityAppService(ICustomerActivityRepository customerRepository)
        {
            _customerRepository = customerRepository;
        }

        #region Response Helpers

        /// <summary>
        /// Maps a single-entity response to TListDto, filling a fresh DTO from the entity when one
        /// was returned.
        /// </summary>
        private static ServiceResponse<TListDto> Map(ServiceResponse<CustomerActivityEntity> response)
            => new()
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception,
                Data = response.Data is not null ? response.Data.EntityToModel(new TListDto()) : default
            };

        /// <summary>
        /// The converter runs only when Data is non-null, so converters never receive null and
        /// failed responses keep default Data.
        /// </summary>
        private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, Func<TSource, TResult> map)
            => new()
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception,
                Data = response.Data is not null ? map(response.Data) : default
            };

        /// <summary>
        /// Puts the given dto into Data unchanged, not converted, and only when the source response
        /// carried data; otherwise Data is default.
        /// </summary>
        private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, TResult dto)
            => new()
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception,
                Data = response.Data is not null ? dto : default
            };

        #endregion

        public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
            => Map(await _customerRepository.GetByIdAsync(id));

        public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
            => Map(await _customerRepository.ReadByIdAsync(id));

        public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dto);

            // ModelToEntity copies the DTO's values into a new entity, which is then handed to the
            // repository.
            var entity = dto.ModelToEntity(new CustomerActivityEntity());
            var createResponse = await _customerRepository.AddAsync(entity, autoSave);

            // The result is rebuilt as a fresh TCreateDto from the entity the repository returned,
            // not from the input dto.
            return Map(createResponse, entity =>
            {
                return entity.EntityToModel(new TCreateDto());
            });
        }

        public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dtos);

            // Select is deferred, so entities are created as the repository enumerates the
            // sequence, and each new enumeration creates new entity instances.
            var entities = dtos.Select(d => d.ModelToEntity(new CustomerActivityEntity()));
            var createResponse = await _customerRepository.AddManyAsync(entities, autoSave);

            return Map(createResponse, entities =>
            {
                return entities.Select(e => e.EntityToModel(new TCreateDto())).ToList();                
            });
        }

        public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dto);

            // The existing entity is loaded first, so the DTO is copied onto it rather than onto a
            // new entity.
            var getResponse = await _customerRepository.GetByIdAsync(id);

            // When the lookup fails or finds nothing, its status and message are returned and no
            // update is attempted.
            if (!getResponse.IsSuccess || getResponse.Data is null)
                return Map(getResponse, dto);

            dto.ModelToEntity(getResponse.Data);

            // The same id and the entity loaded above are passed to the repository update.
            var updateResponse = await _customerRepository.UpdateAsync(id, getResponse.Data, autoSave);

            return Map(updateResponse, entity =>
            {
                return entity.EntityToModel(new TUpdateDto());
            });
        }

        public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dtos);

            // Unlike UpdateAsync, no existing entities are loaded: each update entity is built new
            // from its DTO alone.
            var entities = dtos.Select(d => d.ModelToEntity(new CustomerActivityEntity()));
            var updateResponse = await _customerRepository.UpdateManyAsync(entities, autoSave);

            return Map(updateResponse, entities =>
            {
                return entities.Select(e => e.EntityToModel(new TUpdateDto())).ToList();
            });
        }

        public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
            => _customerRepository.DeleteAsync(id, autoSave);

        public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
            => _customerRepository.DeleteManyAsync(ids, autoSave);

        /// <summary>
        /// Loads every entity through GetAllAsync, maps them all to DTOs, then compiles and applies
        /// the predicate in memory, so the cost grows with the full set. If GetAllAsync returns no
        /// data, Data stays default (false).
        /// </summary>
        public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate);

            var response = await GetAllAsync();
            return Map(response, customers =>
            {
                return customers.Any(predicate.Compile());
            });
        }

        /// <summary>
        /// AsQueryable wraps the in-memory list so the expression can be used directly. Data is
        /// null when no DTO matches.
        /// </summary>
        public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate);

            var response = await GetAllAsync();
            return Map(response, customers =>
            {
                return customers.AsQueryable().FirstOrDefault(predicate);
            });
        }

        public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
        {
            var response = await _customerRepository.GetAllAsync();

            return Map(response, customers =>
            {
                return customers.Select(e => e.EntityToModel(new TListDto())).ToList();
            });
        }

        public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
        {
            var response = await _customerRepository.ReadAllAsync();

            return Map(response, customers =>
            {
                return customers.Select(e => e.EntityToModel(new TListDto())).ToList();
            });
        }

        /// <summary>
        /// Telerik filtering, sorting and paging are applied by the repository to entities. The
        /// cast requires the result's Data to hold CustomerActivityEntity items. Total is copied
        /// unchanged from the repository result.
        /// </summary>
        public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
        {
            ArgumentNullException.ThrowIfNull(dataSourceRequest);

            var response = await _customerRepository.GetListAsync(dataSourceRequest);

            return new ServiceResponse<DataSourceResult>
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception,
                Data = response.Data is not null ? new DataSourceResult { Data = ((IEnumerable<CustomerActivityEntity>)response.Data.Data).Select(e => e.EntityToModel(new TListDto())).ToList(), Total = response.Data.Total } : null
            };
        }

        /// <summary>
        /// Unlike the DataSourceRequest overload, this filters in memory after loading all entities
        /// through GetAllAsync.
        /// </summary>
        public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate);

            var response = await GetAllAsync();
            return Map(response, customers =>
            {
                return customers.AsQueryable().Where(predicate).ToList();
            });
        }

        /// <summary>
        /// Same in-memory filtering, but over the set loaded through ReadAllAsync instead of
        /// GetAllAsync.
        /// </summary>
        public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate);

            var response = await ReadAllAsync();
            return Map(response, customers =>
            {
                return customers.AsQueryable().Where(predicate).ToList();
            });
        }

        public Task<ServiceResponse<bool>> AnyAsync()
            => _customerRepository.AnyAsync();

        public Task<ServiceResponse<int>> CountAsync()
            => _customerRepository.CountAsync();

        /// <summary>
        /// The filter string is passed on as is; its format is defined by the repository.
        /// </summary>
        public Task<ServiceResponse<bool>> AnyAsync(string filter)
            => _customerRepository.AnyAsync(filter);

        public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
            => _customerRepository.AnyAsync(filterDescriptors);
    }
}
