/*
 * Adapts a bank account repository to a generic DTO service. Each write turns DTOs into
 * BankAccountEntity objects through ModelToEntity and hands them to the repository. Each read
 * turns the returned entities back into DTOs through EntityToModel. The private Map overloads
 * rewrap every repository result, copying its success flag, messages, details and exception, and
 * they convert Data only when it is not null. Predicate queries load the full list through
 * GetAllAsync or ReadAllAsync and filter it in memory, while count, delete and filter-based checks
 * go straight to the repository.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Accounts;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Accounts
{
    /// <summary>
    /// Every DTO type needs a parameterless constructor because each conversion back from an entity
    /// starts from new TCreateDto(), new TUpdateDto() or new TListDto().
    /// </summary>
    public class BankAccountAppService<TCreateDto, TUpdateDto, TListDto>
        : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
        where TCreateDto : ValidatableDto<Guid>, new()
        where TUpdateDto : ValidatableDto<Guid>, new()
        where TListDto : ValidatableDto<Guid>, new()
    {
        private readonly IBankAccountRepository _repository;

        public BankAccountAppService(IBankAccountRepository bankAccountRepository)
        {
            _repository = bankAccountRepository;
        }

        /// <summary>
        /// Both single-item lookups go through the one-argument Map, so a missing entity gives null
        /// Data while the repository's status and messages still reach the caller.
        /// </summary>
        public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
        {
            var response = await _repository.GetByIdAsync(id);
            return Map(response);
        }

        public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
        {
            var response = await _repository.ReadByIdAsync(id);
            return Map(response);
        }

        public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dto, nameof(dto));

            var response = await _repository.AddAsync(dto.ModelToEntity(new BankAccountEntity()), autoSave);
            var returnModel = response.Data.EntityToModel(new TCreateDto());
            // Map keeps returnModel as Data only if the repository's response carried an entity;
            // otherwise Data is null.
            return Map(response, returnModel);
        }

        public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dtos, nameof(dtos));

            // The entity conversion runs lazily, so each BankAccountEntity is created only as the
            // repository enumerates the sequence.
            var response = await _repository.AddManyAsync(dtos.Select(d => d.ModelToEntity(new BankAccountEntity())), autoSave);
            var returnModels = response.Data.Select(e => e.EntityToModel(new TCreateDto())).ToList();
            return Map(response, returnModels.ToList());
        }

        public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dto, nameof(dto));
            // The stored entity is loaded first so the DTO's values are written onto it rather
            // than onto a blank entity.
            var dbDto = await _repository.GetByIdAsync(id);
            if (!dbDto.IsSuccess || dbDto.Data == null)
            {
                // This returns the lookup's status unchanged. Data is the caller's dto only if the
                // lookup did return an entity; otherwise it is null.
                return Map(dbDto, dto);
            }
            // ModelToEntity fills the loaded entity in place, and that same instance is then
            // passed to UpdateAsync.
            dto.ModelToEntity(dbDto.Data);
            var response = await _repository.UpdateAsync(id, dbDto.Data, autoSave);
            var returnModel = response.Data.EntityToModel(new TUpdateDto());
            return Map(response, returnModel);
        }

        public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dtos, nameof(dtos));

            // Unlike UpdateAsync, this builds fresh entities from the DTOs without loading the
            // stored ones first.
            var response = await _repository.UpdateManyAsync(dtos.Select(d => d.ModelToEntity(new BankAccountEntity())), autoSave);
            var returnModels = response.Data.Select(e => e.EntityToModel(new TUpdateDto())).ToList();
            return Map(response, returnModels.ToList());
        }

        public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
        {
            return _repository.DeleteAsync(id, autoSave);
        }

        public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
        {
            return _repository.DeleteManyAsync(ids, autoSave);
        }

        public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));

            // The predicate is checked against every account converted to TListDto, so the whole
            // list is loaded for one check.
            var allResponse = await GetAllAsync();

            // If the list response has null Data, the result's Data is false, whatever the
            // predicate is, while IsSuccess and messages still come from the list call.
            return Map(allResponse, accounts => accounts.Any(predicate.Compile()));
        }

        public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));

            var allResponse = await GetAllAsync();
            // AsQueryable over the in-memory list lets the expression run without a database
            // query; no match gives null Data.
            return Map(allResponse, accounts => accounts.AsQueryable().FirstOrDefault(predicate));
        }

        public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
        {
            var response = await _repository.GetAllAsync();
            return Map(response, accounts => accounts.Select(e => e.EntityToModel(new TListDto())).ToList());
        }

        public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
        {
            var response = await _repository.ReadAllAsync();
            return Map(response, accounts => accounts.Select(e => e.EntityToModel(new TListDto())).ToList());
        }

        public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
        {
            ArgumentNullException.ThrowIfNull(dataSourceRequest, nameof(dataSourceRequest));

            // The repository applies the request's paging, sorting and filtering; this method only
            // converts the page it returns.
            var response = await _repository.GetListAsync(dataSourceRequest);
            // Total is copied unchanged, so for a page of 10 items out of 57 matches Total stays
            // 57 and the grid can still count its pages.
            return new ServiceResponse<DataSourceResult>
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception,
                Data = response.Data == null ? null : new DataSourceResult
                {
                    Data = ((IEnumerable<BankAccountEntity>)response.Data.Data).Select(e => e.EntityToModel(new TListDto())).ToList(),
                    Total = response.Data.Total
                }
            };
        }

        public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));

            // The filter runs on the converted TListDto objects, so it can only use properties the
            // DTO exposes.
            var allResponse = await GetAllAsync();
            return Map(allResponse, accounts => accounts.AsQueryable().Where(predicate).ToList());
        }

        public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));

            var allResponse = await ReadAllAsync();
            return Map(allResponse, accounts => accounts.AsQueryable().Where(predicate).ToList());
        }

        /// <summary>
        /// These overloads are passed straight through, so the repository evaluates the filters
        /// against entities and no DTO conversion happens.
        /// </summary>
        public Task<ServiceResponse<bool>> AnyAsync()
        {
            return _repository.AnyAsync();
        }

        public Task<ServiceResponse<int>> CountAsync()
        {
            return _repository.CountAsync();
        }

        public Task<ServiceResponse<bool>> AnyAsync(string filter)
        {
            return _repository.AnyAsync(filter);
        }

        public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
        {
            return _repository.AnyAsync(filterDescriptors);
        }
        
        private ServiceResponse<TListDto> Map(ServiceResponse<BankAccountEntity> response)
        {
            return new ServiceResponse<TListDto>
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception,
                Data = response.Data == null ? null : response.Data.EntityToModel(new TListDto())
            };
        }

        /// <summary>
        /// The delegate runs only when Data is not null; otherwise Data is the default of TResult,
        /// such as null for a list or false for a bool.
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
        /// The source Data serves only as a presence check: the given dto becomes Data when the
        /// source has any, and the source's own content is dropped.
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
}
