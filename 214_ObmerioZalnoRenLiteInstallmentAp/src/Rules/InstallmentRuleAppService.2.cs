/*
 * Wraps an installment-rule repository so that callers work with DTOs instead of
 * InstallmentRuleEntity. Each method calls the repository, then copies the repository's success
 * flag, messages, details and exception into a new ServiceResponse whose Data holds DTOs made with
 * ModelToEntity and EntityToModel. The predicate overloads of AnyAsync, FirstOrDefaultAsync,
 * GetListAsync and ReadListAsync load every row through GetAllAsync or ReadAllAsync and filter the
 * list in memory. The count, parameterless Any, filter and delete calls return the repository's
 * response unchanged.
 */
namespace Obmerio.ZalnoRen.Lite.Installment.Application.Rules
{
    using Obmerio.Core.Data;
    using Obmerio.Core.Dtos;
    using Obmerio.Core.Extensions;
    using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Rules;
    using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
    using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Threading.Tasks;

    /// <summary>
    /// The new() constraints are needed because each mapping step builds a fresh DTO with new() and
    /// lets EntityToModel fill it.
    /// </summary>
    public class InstallmentRuleAppService<TCreateDto, TUpdateDto, TListDto>(IInstallmentRuleRepository installmentRuleRepository) : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
        where TCreateDto : ValidatableDto<Guid>, new()
        where TUpdateDto : ValidatableDto<Guid>, new()
        where TListDto : ValidatableDto<Guid>, new()
    {
        /// <summary>
        /// The only state this class holds; every call goes through this repository.
        /// </summary>
        private IInstallmentRuleRepository repository = installmentRuleRepository;

        public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
        {
            var response = await repository.GetByIdAsync(id);
            // A missing entity yields Data of default, which is null for the DTO type, while the
            // repository's status and message are kept.
            return Map(response);
        }

        public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
        {
            var response = await repository.ReadByIdAsync(id);
            return Map(response);
        }

        public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dto, nameof(dto));

            // The DTO is copied into a fresh entity, and the entity the repository returns, not
            // the input DTO, is mapped back for the caller.
            var response = await repository.AddAsync(dto.ModelToEntity(new InstallmentRuleEntity()), autoSave);
            var data = response.Data.EntityToModel<TCreateDto, InstallmentRuleEntity>(new());

            return Map(response, data);
        }

        public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dtos, nameof(dtos));

            var response = await repository.AddManyAsync(dtos.Select(d => d.ModelToEntity(new InstallmentRuleEntity())), autoSave);
            var data = response.Data.Select(e => e.EntityToModel<TCreateDto, InstallmentRuleEntity>(new())).ToList();

            return Map(response, data);
        }

        public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dto, nameof(dto));

            // The stored entity is loaded first so that the DTO's values are written onto it
            // rather than onto a blank entity.
            var response = await repository.GetByIdAsync(id);
            if (!response.IsSuccess || response.Data == null)
            {
                // If loading failed or found nothing, the load's status is returned; Data is the
                // caller's DTO only when an entity was still returned, and default otherwise.
                return Map(response, dto);
            }

            dto.ModelToEntity(response.Data);
            var updated = await repository.UpdateAsync(id, response.Data, autoSave);
            var data = updated.Data.EntityToModel<TUpdateDto, InstallmentRuleEntity>(new());

            return Map(updated, data);
        }

        public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dtos, nameof(dtos));

            // Unlike UpdateAsync, nothing is loaded here; each DTO becomes a new entity, and the
            // repository must match the entities to existing rows.
            var response = await repository.UpdateManyAsync(dtos.Select(d => d.ModelToEntity(new InstallmentRuleEntity())), autoSave);
            var data = response.Data.Select(e => e.EntityToModel<TUpdateDto, InstallmentRuleEntity>(new())).ToList();

            return Map(response, data);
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
            ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));

            // Every row is fetched and the compiled predicate runs in memory. If the list comes
            // back null, the generic Map leaves Data at default, so the answer is false.
            var response = await GetAllAsync();
            return Map(response, list => list.Any(predicate.Compile()));
        }

        public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));

            var response = await GetAllAsync();
            // AsQueryable over an in-memory list runs the expression as LINQ to Objects and does
            // not push it to the store.
            return Map(response, list => list.AsQueryable().FirstOrDefault(predicate));
        }

        public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
        {
            var response = await repository.GetAllAsync();
            return Map(response, list => list.Select(e => e.EntityToModel<TListDto, InstallmentRuleEntity>(new())).ToList());
        }

        public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
        {
            var response = await repository.ReadAllAsync();
            // Matches GetAllAsync except for the repository call, which is ReadAllAsync here.
            return Map(response, list => list.Select(e => e.EntityToModel<TListDto, InstallmentRuleEntity>(new())).ToList());
        }

        public async Task<ServiceResponse<Telerik.DataSource.DataSourceResult>> GetListAsync(Telerik.DataSource.DataSourceRequest dataSourceRequest)
        {
            ArgumentNullException.ThrowIfNull(dataSourceRequest, nameof(dataSourceRequest));

            var response = await repository.GetListAsync(dataSourceRequest);

            // Only the page's Data and Total are carried into the new result, after the page is
            // cast back to entities and each entity is mapped to a list DTO.
            return new ServiceResponse<Telerik.DataSource.DataSourceResult>
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception,
                Data = response.Data == null ? null : new Telerik.DataSource.DataSourceResult
                {
                    Data = ((IEnumerable<InstallmentRuleEntity>)response.Data.Data).Select(e => e.EntityToModel<TListDto, InstallmentRuleEntity>(new())).ToList(),
                    Total = response.Data.Total
                }
            };
        }

        public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));

            var response = await GetAllAsync();
            // The filter is applied after GetAllAsync has loaded every rule, so the result is the
            // matching subset of that full list.
            return Map(response, list => list.AsQueryable().Where(predicate).ToList());
        }

        public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));

            var response = await ReadAllAsync();
            // Same in-memory filtering as GetListAsync, but the rows come from ReadAllAsync.
            return Map(response, list => list.AsQueryable().Where(predicate).ToList());
        }

        public Task<ServiceResponse<bool>> AnyAsync()
        {
            return repository.AnyAsync();
        }

        public Task<ServiceResponse<int>> CountAsync()
        {
            return repository.CountAsync();
        }

        public Task<ServiceResponse<bool>> AnyAsync(string filter)
        {
            // The filter string is passed to the repository without any checking or parsing here.
            return repository.AnyAsync(filter);
        }

        public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<Telerik.DataSource.IFilterDescriptor> filterDescriptors)
        {
            return repository.AnyAsync(filterDescriptors);
        }

        // Mapping helpers

        private static ServiceResponse<TListDto> Map(ServiceResponse<InstallmentRuleEntity> response)
        {
            // Used for single-entity reads: it copies the status fields and turns the entity into
            // a list DTO when one is present.
            return new()
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception,
                Data = response.Data == null ? default : response.Data.EntityToModel<TListDto, InstallmentRuleEntity>(new())
            };
        }

        /// <summary>
        /// The map delegate runs only when Data is non-null, so callers' lambdas never receive
        /// null; for example, a null list in AnyAsync gives false, the default for bool.
        /// </summary>
        private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, Func<TSource, TResult> map)
        {
            return new()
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
        /// Takes a DTO that is already built and attaches it only if the source response carried
        /// data, otherwise default.
        /// </summary>
        private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, TResult dto)
        {
            return new()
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
}
