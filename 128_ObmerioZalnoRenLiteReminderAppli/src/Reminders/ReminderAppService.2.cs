/*
 * Generic reminder application service that turns DTOs into ReminderEntity objects for the
 * repository and turns the entities it returns back into DTOs. Each public method calls the shared
 * repository, then passes its ServiceResponse through one of the private Map helpers. These
 * helpers copy IsSuccess, Message, MessageKey, Details and Exception unchanged and convert Data
 * only when it is not null. Predicate queries on DTOs load the full list through GetAllAsync or
 * ReadAllAsync and filter it in memory. Delete, count and the string or filter-descriptor AnyAsync
 * overloads return the repository response as is.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts.Reminders;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Entities;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Reminder.Application.Reminders
{
    /// <summary>
    /// The new() constraints let the methods create blank DTOs to map entities into.
    /// </summary>
    public class ReminderAppService<TCreateDto, TUpdateDto, TListDto> : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
        where TCreateDto : Obmerio.Core.Dtos.ValidatableDto<Guid>, new()
        where TUpdateDto : Obmerio.Core.Dtos.ValidatableDto<Guid>, new()
        where TListDto : Obmerio.Core.Dtos.ValidatableDto<Guid>, new()
    {
        /// <summary>
        /// The one repository used by every method, set once by the constructor.
        /// </summary>
        private IReminderRepository repository;

        public ReminderAppService(IReminderRepository reminderRepository)
        {
            repository = reminderRepository;
        }

        public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
        {
            // The one-argument Map converts the repository's single entity to TListDto; a null
            // entity gives null Data with the status kept.
            return Map(await repository.GetByIdAsync(id));
        }

        public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
        {
            return Map(await repository.ReadByIdAsync(id));
        }

        public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dto, nameof(dto));

            // The DTO is copied onto a fresh entity, and the entity the repository returns is
            // mapped back into a new TCreateDto, so the caller gets the returned entity's values
            // rather than its input object.
            var response = await repository.AddAsync(dto.ModelToEntity(new ReminderEntity()), autoSave);
            var mappedDto = response.Data.EntityToModel(new TCreateDto());
            // The mapped DTO is kept only when the repository response carried data.
            return Map(response, mappedDto);
        }

        public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dtos, nameof(dtos));

            // Each DTO becomes its own new entity, and the returned entities are mapped back in
            // the order the repository gives them.
            var response = await repository.AddManyAsync(dtos.Select(d => d.ModelToEntity(new ReminderEntity())), autoSave);
            var mappedDtos = response.Data.Select(e => e.EntityToModel(new TCreateDto()));
            return Map(response, mappedDtos.ToList());
        }

        public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dto, nameof(dto));

            // The record is loaded first so the DTO's values are written onto the existing entity,
            // not onto a blank one.
            var existing = await repository.GetByIdAsync(id);
            if (!existing.IsSuccess || existing.Data is null)
            {
                // When the lookup failed or found nothing, its status is passed back; Data is null
                // if nothing was found, and is the caller's unchanged dto if a failed response
                // still carried an entity.
                return Map(existing, dto);
            }

            // ModelToEntity writes into the loaded instance, which is then handed to UpdateAsync
            // with the same id.
            dto.ModelToEntity(existing.Data);
            var response = await repository.UpdateAsync(id, existing.Data, autoSave);
            var mappedDto = response.Data.EntityToModel(new TUpdateDto());
            return Map(response, mappedDto);
        }

        public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dtos, nameof(dtos));

            // Unlike UpdateAsync, nothing is loaded here: each DTO is mapped onto a new
            // ReminderEntity before the batch update.
            var response = await repository.UpdateManyAsync(dtos.Select(d => d.ModelToEntity(new ReminderEntity())), autoSave);
            var mappedDtos = response.Data.Select(e => e.EntityToModel(new TUpdateDto()));
            return Map(response, mappedDtos.ToList());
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

            // The expression is compiled and run over the full in-memory list from GetAllAsync; if
            // that list's Data is null, Data comes back false with the failure status kept.
            return Map(await GetAllAsync(), reminders => reminders.Any(predicate.Compile()));
        }

        public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));

            // AsQueryable over the loaded list runs the predicate in memory; when nothing matches,
            // Data is null.
            return Map(await GetAllAsync(), reminders => reminders.AsQueryable().FirstOrDefault(predicate));
        }

        public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
        {
            // Each entity maps into a new TListDto; a null list from the repository stays null.
            return Map(await repository.GetAllAsync(), reminders => reminders.Select(e => e.EntityToModel(new TListDto())).ToList());
        }

        public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
        {
            return Map(await repository.ReadAllAsync(), reminders => reminders.Select(e => e.EntityToModel(new TListDto())).ToList());
        }

        public async Task<ServiceResponse<Telerik.DataSource.DataSourceResult>> GetListAsync(Telerik.DataSource.DataSourceRequest dataSourceRequest)
        {
            ArgumentNullException.ThrowIfNull(dataSourceRequest, nameof(dataSourceRequest));

            var response = await repository.GetListAsync(dataSourceRequest);
            // Built by hand because DataSourceResult.Data is an untyped IEnumerable: its items are
            // cast to ReminderEntity and mapped to TListDto, while Total is copied unchanged from
            // the repository's result.
            var result = new ServiceResponse<Telerik.DataSource.DataSourceResult>
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception,
                Data = response.Data is null
                    ? null
                    : new Telerik.DataSource.DataSourceResult
                    {
                        Data = ((IEnumerable<ReminderEntity>)response.Data.Data).Select(e => e.EntityToModel(new TListDto())).ToList(),
                        Total = response.Data.Total
                    }
            };

            return result;
        }

        public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));

            // Filtering happens after GetAllAsync has loaded every reminder, so the repository
            // never sees the predicate.
            return Map(await GetAllAsync(), reminders => reminders.AsQueryable().Where(predicate).ToList());
        }

        public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));

            return Map(await ReadAllAsync(), reminders => reminders.AsQueryable().Where(predicate).ToList());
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
            return repository.AnyAsync(filter);
        }

        public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<Telerik.DataSource.IFilterDescriptor> filterDescriptors)
        {
            return repository.AnyAsync(filterDescriptors);
        }

        /// <summary>
        /// Single-entity map used by GetByIdAsync and ReadByIdAsync; a non-null entity is converted
        /// into a new TListDto.
        /// </summary>
        private static ServiceResponse<TListDto> Map(ServiceResponse<ReminderEntity> response)
        {
            return new ServiceResponse<TListDto>
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception,
                Data = response.Data is null ? default : response.Data.EntityToModel(new TListDto())
            };
        }

        /// <summary>
        /// The projection runs only when Data is not null; otherwise Data is the default for
        /// TResult, e.g. false for bool or null for a list, so a projection never receives null
        /// input.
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
                Data = response.Data is null ? default : map(response.Data)
            };
        }

        /// <summary>
        /// Used where the converted DTO already exists: it is attached only when the source
        /// response had Data, otherwise Data is the default for TResult.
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
                Data = response.Data is null ? default : dto
            };
        }
    }
}
