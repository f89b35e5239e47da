/*
 * Adapts an installment plan repository to an application service whose create, update and list
 * DTO types are chosen by the caller. Each public method reaches the repository held in dp and
 * rebuilds its ServiceResponse, copying the status, message, details and exception fields. Along
 * the way it turns DTOs into entities with ModelToEntity and entities back into fresh DTOs with
 * EntityToModel. Predicate queries load the whole list through GetAllAsync or ReadAllAsync and
 * filter it in memory. Delete, count and the filter-string or descriptor AnyAsync overloads pass
 * straight through. The three private Map overloads are the shared conversion step.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.InstallmentPlans
{
    /// <summary>
    /// The new() constraints let the service create a blank DTO of each type as the target for
    /// every EntityToModel call.
    /// </summary>
    public class InstallmentPlanAppService<TCreateDto, TUpdateDto, TListDto> : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
     where TCreateDto : ValidatableDto<Guid>, new()
     where TUpdateDto : ValidatableDto<Guid>, new()
     where TListDto : ValidatableDto<Guid>, new()
    {
        /// <summary>
        /// Set once by the constructor; every data access in the class goes through this
        /// repository.
        /// </summary>
        IInstallmentPlanRepository dp;

        public InstallmentPlanAppService(IInstallmentPlanRepository installmentPlanRepository)
        {
            dp = installmentPlanRepository;
        }

        /// <summary>
        /// Uses the single-entity Map, so a missing plan yields a response with Data null while its
        /// status fields are still copied.
        /// </summary>
        public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
            => Map(await dp.GetByIdAsync(id));

        public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
            => Map(await dp.ReadByIdAsync(id));

        public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dto, nameof(dto));

            // The input DTO is copied into a new entity, and the entity the repository returns is
            // converted into a fresh TCreateDto rather than echoing the input back.
            var response = await dp.AddAsync(dto.ModelToEntity(new InstallmentPlanEntity()), autoSave);
            var result = response.Data.EntityToModel(new TCreateDto());

            // The DTO overload of Map keeps result only when response.Data is not null.
            return Map(response, result);
        }

        public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dtos, nameof(dtos));

            var response = await dp.AddManyAsync(dtos.Select(d => d.ModelToEntity(new InstallmentPlanEntity())), autoSave);
            var list = response.Data.Select(e => e.EntityToModel(new TCreateDto()));

            return Map(response, list.ToList());
        }

        public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dto, nameof(dto));

            // The stored plan is loaded first so the DTO's values are copied onto that existing
            // entity instead of onto a blank one.
            var response = await dp.GetByIdAsync(id);
            // Returns the repository's status unchanged. When Data is null the response carries
            // null, and on a failure that still has data it carries the unmodified input dto.
            if (!response.IsSuccess || response.Data is null)
                return Map(response, dto);

            // The return value is discarded; the next line sends response.Data itself, which this
            // call writes into.
            dto.ModelToEntity(response.Data);
            var updated = await dp.UpdateAsync(id, response.Data, autoSave);
            var result = updated.Data.EntityToModel(new TUpdateDto());

            return Map(updated, result);
        }

        public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dtos, nameof(dtos));

            // Unlike UpdateAsync, nothing is loaded first: each DTO is copied into a new blank
            // entity before the batch update.
            var response = await dp.UpdateManyAsync(dtos.Select(d => d.ModelToEntity(new InstallmentPlanEntity())), autoSave);
            var list = response.Data.Select(e => e.EntityToModel(new TUpdateDto()));

            return Map(response, list.ToList());
        }

        public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
            => dp.DeleteAsync(id, autoSave);

        public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
            => dp.DeleteManyAsync(ids, autoSave);

        public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));

            // Every plan is fetched and mapped, then the compiled predicate is tested in memory,
            // so cost grows with the table. If the list response has null Data, the result's Data
            // is false, the default for bool.
            var items = await GetAllAsync();
            return Map(items, list => list.Any(predicate.Compile()));
        }

        public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));

            var items = await GetAllAsync();
            // AsQueryable lets the expression run as LINQ to Objects without compiling it by hand.
            // When nothing matches, Data is null.
            return Map(items, list => list.AsQueryable().FirstOrDefault(predicate));
        }

        public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
        {
            var response = await dp.GetAllAsync();
            // Each entity is mapped into its own new TListDto instance.
            return Map(response, list => list.Select(e => e.EntityToModel(new TListDto())).ToList());
        }

        public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
        {
            var response = await dp.ReadAllAsync();
            return Map(response, list => list.Select(e => e.EntityToModel(new TListDto())).ToList());
        }

        public async Task<ServiceResponse<Telerik.DataSource.DataSourceResult>> GetListAsync(Telerik.DataSource.DataSourceRequest dataSourceRequest)
        {
            ArgumentNullException.ThrowIfNull(dataSourceRequest, nameof(dataSourceRequest));

            // The untyped DataSourceResult.Data is cast on the assumption that the repository
            // fills it with InstallmentPlanEntity items. Only Data, after mapping, and Total are
            // carried into the new result.
            var response = await dp.GetListAsync(dataSourceRequest);
            return new ServiceResponse<Telerik.DataSource.DataSourceResult>
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception,
                Data = response.Data is null ? null : new Telerik.DataSource.DataSourceResult
                {
                    Data = ((IEnumerable<InstallmentPlanEntity>)response.Data.Data).Select(e => e.EntityToModel(new TListDto())).ToList(),
                    Total = response.Data.Total
                }
            };
        }

        public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));
            // Filtering happens after the full list is loaded and mapped, not in the repository
            // query.
            var items = await GetAllAsync();
            return Map(items, list => list.AsQueryable().Where(predicate).ToList());
        }

        public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));
            // Same as the overload above but built on ReadAllAsync.
            var items = await ReadAllAsync();
            return Map(items, list => list.AsQueryable().Where(predicate).ToList());
        }

        /// <summary>
        /// These overloads return the repository response as is, with no mapping; the meaning of
        /// the filter string is left to the repository.
        /// </summary>
        public Task<ServiceResponse<bool>> AnyAsync()
            => dp.AnyAsync();

        public Task<ServiceResponse<int>> CountAsync()
            => dp.CountAsync();

        public Task<ServiceResponse<bool>> AnyAsync(string filter)
            => dp.AnyAsync(filter);

        public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<Telerik.DataSource.IFilterDescriptor> filterDescriptors)
             => dp.AnyAsync(filterDescriptors);

        /// <summary>
        /// Single-entity form, used by GetByIdAsync and ReadByIdAsync.
        /// </summary>
        private static ServiceResponse<TListDto> Map(ServiceResponse<InstallmentPlanEntity> response)
        {
            return new ServiceResponse<TListDto>
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception,
                Data = response.Data is null
                    ? default
                    : response.Data.EntityToModel(new TListDto())
            };
        }


        /// <summary>
        /// map runs only when Data is not null. Otherwise Data becomes default: null for lists and
        /// DTOs, false for bool.
        /// </summary>
        private static ServiceResponse<TResult> Map<TSource, TResult>(
            ServiceResponse<TSource> response,
            Func<TSource, TResult> map)
        {
            return new ServiceResponse<TResult>
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception,
                Data = response.Data is null
                    ? default
                    : map(response.Data)
            };
        }

        /// <summary>
        /// Uses the source data only for its null check. A non-null source yields the supplied dto,
        /// and a null source yields default.
        /// </summary>
        private static ServiceResponse<TResult> Map<TSource, TResult>(
            ServiceResponse<TSource> response,
            TResult dto)
        {
            return new ServiceResponse<TResult>
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception,
                Data = response.Data is null ? default : dto
            };
        }
    }
}
