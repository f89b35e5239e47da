/*
 * Turns user DTOs into UserEntity objects, checks their required fields, passes them to
 * IUserRepository, and converts each repository response back into a DTO-typed ServiceResponse.
 * The repository response's IsSuccess, Message, MessageKey, Details and Exception are copied onto
 * the new response. Data is mapped only when it is non-null. Input that fails validation returns a
 * Fail response without calling the repository. Predicate queries load every user through
 * GetAllAsync or ReadAllAsync and filter the DTOs in memory.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Users;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Repositories;
using System.Linq.Expressions;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Identity.Application.Users
{
    /// <summary>
    /// Each of the three DTO types needs a parameterless constructor, because every mapping step
    /// creates an empty DTO and then fills it from an entity.
    /// </summary>
    public class UserAppService<TCreateDto, TUpdateDto, TListDto> :
        IUserAppService<TCreateDto, TUpdateDto, TListDto, Guid>
        where TCreateDto : ValidatableDto<Guid>, new()
        where TUpdateDto : ValidatableDto<Guid>, new()
        where TListDto : ValidatableDto<Guid>, new()
    {
        #region Members
        /// <summary>
        /// The repository is the only state held here, so each call works from the arguments it is
        /// given.
        /// </summary>
        private readonly IUserRepository _repository;

        public UserAppService(IUserRepository userRepository)
        {
            _repository = userRepository;
        }

        #endregion

        #region IGenerealAppService

        public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
        {
            var result = await _repository.GetByIdAsync(id);

            return Map(result);
        }

        public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
        {
            var result = await _repository.ReadByIdAsync(id);

            return Map(result);
        }

        /// <summary>
        /// Maps onto a new entity and validates it before adding it. The DTO returned is rebuilt
        /// from the repository's result, not the input DTO, so values set by the repository are
        /// included.
        /// </summary>
        public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dto, nameof(dto));

            var entity = dto.ModelToEntity<TCreateDto, UserEntity>(new UserEntity());

            if (!TryValidateRequiredFields(entity, out var errorField))
            {
                return Fail<TCreateDto>(errorField!);
            }

            var result = await _repository.AddAsync(entity, autoSave);

            return Map(result, static e =>
                e.EntityToModel<TCreateDto, UserEntity>(new TCreateDto()));
        }

        /// <summary>
        /// Validation is all-or-nothing. The first entity with a missing field stops the method
        /// before the repository is called. The error names only the field, not which item failed.
        /// </summary>
        public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(
            IEnumerable<TCreateDto> dtos,
            bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dtos, nameof(dtos));

            var entities = dtos
                .Select(d => d.ModelToEntity<TCreateDto, UserEntity>(new UserEntity()))
                .ToList();

            foreach (var entity in entities)
            {
                if (!TryValidateRequiredFields(entity, out var errorField))
                {
                    return Fail<List<TCreateDto>>(errorField!);
                }
            }

            var result = await _repository.AddManyAsync(entities, autoSave);

            return Map(result, static items =>
                items.Select(e => e.EntityToModel<TCreateDto, UserEntity>(new TCreateDto()))
                     .ToList());
        }

        /// <summary>
        /// Unlike UpdateManyAsync, this loads the stored entity first and copies the DTO onto it.
        /// </summary>
        public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(
            Guid id,
            TUpdateDto dto,
            bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dto, nameof(dto));

            var current = await _repository.GetByIdAsync(id);

            // A failed or empty lookup is passed straight back. Map returns the input DTO only
            // when Data is non-null, so a not-found result carries null Data.
            if (!current.IsSuccess || current.Data is null)
            {
                return Map<UserEntity, TUpdateDto>(current, dto);
            }

            // The return value is discarded because the DTO is written into current.Data itself,
            // and that object is then validated and saved.
            dto.ModelToEntity<TUpdateDto, UserEntity>(current.Data);

            if (!TryValidateRequiredFields(current.Data, out var errorField))
            {
                return Fail<TUpdateDto>(errorField!);
            }

            var result = await _repository.UpdateAsync(id, current.Data, autoSave);

            return Map(result, static entity =>
                entity.EntityToModel<TUpdateDto, UserEntity>(new TUpdateDto()));
        }

        /// <summary>
        /// Each DTO is copied onto a new UserEntity, not onto the stored entity. The repository's
        /// UpdateManyAsync receives only these built entities.
        /// </summary>
        public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(
     IEnumerable<TUpdateDto> dtos,
     bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dtos, nameof(dtos));

            var entities = dtos
                .Select(d => d.ModelToEntity<TUpdateDto, UserEntity>(new UserEntity()))
                .ToList();

            foreach (var entity in entities)
            {
                if (!TryValidateRequiredFields(entity, out var errorField))
                {
                    return Fail<List<TUpdateDto>>(errorField!);
                }
            }

            var result = await _repository.UpdateManyAsync(entities, autoSave);

            return Map(result, static items =>
                items.Select(e => e.EntityToModel<TUpdateDto, UserEntity>(new TUpdateDto()))
                     .ToList());
        }

        public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
        {
            return _repository.DeleteAsync(id, autoSave);
        }

        public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
        {
            return _repository.DeleteManyAsync(ids, autoSave);
        }
        #endregion

        #region IListService

        /// <summary>
        /// Loads every user and tests the compiled predicate on the DTOs in memory. If Data is
        /// null, the result is false while the copied IsSuccess and Message remain.
        /// </summary>
        public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));

            var result = await GetAllAsync();
            return Map(result, users => users.Any(predicate.Compile()));
        }

        public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(
            Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));

            var result = await GetAllAsync();

            // If TryGetData finds no data, users stays null and the null-conditional call leaves
            // user null.
            TListDto? user = null;

            result.TryGetData(out List<TListDto>? users);

            user = users?.AsQueryable().FirstOrDefault(predicate);

            // The lambda ignores its argument and returns the user already found. Map still gives
            // default when result.Data is null.
            return Map(result, users => user);
        }

        public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
        {
            var result = await _repository.GetAllAsync();

            return Map(result, static users =>
                users.Select(e => e.EntityToModel<TListDto, UserEntity>(new TListDto())).ToList());
        }

        public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
        {
            var result = await _repository.ReadAllAsync();

            return Map(result, static users =>
                users.Select(e => e.EntityToModel<TListDto, UserEntity>(new TListDto())).ToList());
        }

        /// <summary>
        /// Copies the status fields and rebuilds the DataSourceResult with DTOs. If the
        /// repository's Data is not a sequence of UserEntity, Data becomes an empty list but Total
        /// is kept. For example, a page of 10 entities with Total 40 gives 10 DTOs and Total 40.
        /// </summary>
        public async Task<ServiceResponse<DataSourceResult>> GetListAsync(
            DataSourceRequest dataSourceRequest)
        {
            ArgumentNullException.ThrowIfNull(dataSourceRequest, nameof(dataSourceRequest));

            var result = await _repository.GetListAsync(dataSourceRequest);

            return new ServiceResponse<DataSourceResult>
            {
                IsSuccess = result.IsSuccess,
                Message = result.Message,
                MessageKey = result.MessageKey,
                Details = result.Details,
                Exception = result.Exception,
                Data = result.Data is null
                    ? null
                    : new DataSourceResult
                    {
                        Data = (result.Data.Data as IEnumerable<UserEntity>)?
                            .Select(e => e.EntityToModel<TListDto, UserEntity>(new TListDto()))
                            .ToList() ?? [],
                        Total = result.Data.Total
                    }
            };
        }

        /// <summary>
        /// Filters after GetAllAsync has loaded and mapped every user, so the expression is applied
        /// to DTO properties, not to a database query.
        /// </summary>
        public async Task<ServiceResponse<List<TListDto>>> GetListAsync(
            Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));

            var result = await GetAllAsync();

            return Map(result,
                users => users.AsQueryable().Where(predicate).ToList());
        }

        /// <summary>
        /// Same as the predicate overload of GetListAsync, but the data comes from ReadAllAsync.
        /// </summary>
        public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(
            Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));

            var result = await ReadAllAsync();

            return Map(result,
                users => users.AsQueryable().Where(predicate).ToList());
        }
        #endregion

        #region IListBaseService
        /// <summary>
        /// These overloads return the repository's response unchanged, with no DTO mapping.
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
        #endregion

        #region Helpers

        /// <summary>
        /// Checks UserName, then Password, then UserStatu, and reports only the first one that is
        /// null, empty or whitespace. For example, a UserName of "  " with an empty Password gives
        /// errorField "UserName". When it returns true, errorField is null, which is why callers
        /// use the null-forgiving operator only on failure.
        /// </summary>
        private static bool TryValidateRequiredFields(UserEntity entity, out string? errorField)
        {
            if (string.IsNullOrWhiteSpace(entity.UserName))
            {
                errorField = "UserName";
                return false;
            }

            if (string.IsNullOrWhiteSpace(entity.Password))
            {
                errorField = "Password";
                return false;
            }

            if (string.IsNullOrWhiteSpace(entity.UserStatu))
            {
                errorField = "UserStatu";
                return false;
            }

            errorField = null;
            return true;
        }

        /// <summary>
        /// MessageKey is always "FieldCantBeNullOrEmpty", and Message holds the failing field's
        /// name, so callers read both to build a message.
        /// </summary>
        private static ServiceResponse<TResult> Fail<TResult>(string fieldName)
            => new()
            {
                IsSuccess = false,
                MessageKey = "FieldCantBeNullOrEmpty",
                Message = fieldName,
                Data = default
            };

        /// <summary>
        /// Used by GetByIdAsync and ReadByIdAsync to turn one entity into a TListDto. A null entity
        /// gives a null Data while the status fields are kept.
        /// </summary>
        private static ServiceResponse<TListDto> Map(
       ServiceResponse<UserEntity> response)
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
                    : response.Data.EntityToModel<TListDto, UserEntity>(new TListDto())
            };
        }

        /// <summary>
        /// The main conversion helper. The map function runs only when Data is non-null, so it
        /// never receives null.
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
                Data = response.Data is null ? default : map(response.Data)
            };
        }

        /// <summary>
        /// Returns the given DTO as Data only when the source has data; otherwise Data is default.
        /// UpdateAsync uses it to pass back a failed lookup.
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
        #endregion
    }
}
